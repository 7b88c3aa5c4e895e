/*
 * Shared base for declaration creators. Subclasses supply the form version, alcohol type, editor
 * report builder, tab control, print template and the declaration XML itself. This class builds
 * the two companion XML exports, the file names and the print preview. Counteragent and turnover
 * documents both start from CreateDocument, which stamps today's date and the form code of
 * Version. Both identify a producer through GetExportXmlId, so a turnover row's ИдПроизвИмп
 * matches the Ид of that producer's counteragent element. The protected helpers write addresses
 * and product rows, with amounts in invariant five-decimal form.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using Brarovo.Data;
using Brarovo.Plugin.AlcoholDeclaration;

namespace Brarovo.UI.AlcoholTurnover
{
    /// <summary>
    /// Общая часть создателей декларации: выгрузки в XML, имена файлов и печать
    /// </summary>
    public abstract class AlcoholDeclarationCreatorBase : IAlcoholDeclarationCreator
    {
        /// <summary>
        /// Dots are literal in this custom pattern, so dates come out as a two-digit day, a
        /// two-digit month and a four-digit year separated by dots, both in ДатаДок and in product
        /// row dates.
        /// </summary>
        private const string DateFormat = "dd.MM.yyyy";
        /// <summary>
        /// Five fixed decimal places: 12.3 becomes "12.30000" and 0 becomes "0.00000".
        /// </summary>
        private const string AmountFormat = "0.00000";

        /// <summary>
        /// Chooses the export file code in the file names and the НомФорм code in every document
        /// built by CreateDocument.
        /// </summary>
        public abstract AlcoholDeclarationVersion Version { get; }

        public abstract AlcoholType AlcoholType { get; }

        public abstract IAlcoholReportBuilder EditorReportBuilder { get; }

        public abstract AlcoholDeclarationControl CreateControl(DepartmentEntityEx entity);

        /// <summary>
        /// Печатная форма декларации
        /// </summary>
        protected abstract Reports.AlcoholDeclarationPrintReport StiReport { get; }

        /// <summary>
        /// Декларация в формате XML по шаблону своей версии
        /// </summary>
        public abstract XmlDocument CreateDeclarationDocument(AlcoholDeclarationAggregationModel model, YearQuarter reportYearQuarter, int reportYear, bool corrective, int correctionNumber);

        /// <summary>
        /// Контрагенты декларации (производители, импортеры и поставщики) в формате XML
        /// </summary>
        public virtual XmlDocument CreateCounteragentsDocument(AlcoholDeclarationAggregationModel model)
        {
            var xmlDocument = CreateDocument("Контрагенты");

            // Producers come from turnover, income and return rows alike. Union and Distinct rely
            // on User's own equality, and rows without a producer are dropped, so each producer
            // gets one ПроизводительИмпортер element.
            var producers = model.TurnoverRecords.Select(rec => rec.Producer)
                .Union(model.IncomeRecords.Select(rec => rec.Producer))
                .Union(model.ReturnRecords.Select(rec => rec.Producer))
                .Where(user => user != null)
                .Distinct();
            foreach (var producer in producers)
            {
                CreateElementCounteragent(xmlDocument.DocumentElement, "ПроизводительИмпортер", producer);
            }

            // Suppliers are taken only from income and return rows, since turnover rows carry no
            // supplier.
            var suppliers = model.IncomeRecords.Select(rec => rec.Supplier)
                .Union(model.ReturnRecords.Select(rec => rec.Supplier))
                .Where(user => user != null)
                .Distinct();
            foreach (var supplier in suppliers)
            {
                CreateElementCounteragent(xmlDocument.DocumentElement, "Поставщик", supplier);
            }

            return xmlDocument;
        }

        /// <summary>
        /// Обороты декларации по видам продукции и производителям в формате XML
        /// </summary>
        public virtual XmlDocument CreateTurnoverDocument(AlcoholDeclarationAggregationModel model)
        {
            var xmlDocument = CreateDocument("Обороты");

            foreach (var item in model.TurnoverRecords)
            {
                // One Оборот element is written per turnover record, in model order, and every
                // amount goes through FormatAmount so all values share one number format.
                var turnoverElement = xmlDocument.DocumentElement.CreateElement("Оборот");
                turnoverElement.SetElementAttribute("КодВида", item.AlcoholClass?.Code);
                turnoverElement.SetElementAttribute("Вид", item.AlcoholClass?.NameLocal);
                if (item.Producer != null)
                {
                    // The link attribute is written only when there is a producer, because
                    // GetExportXmlId needs an object; the name, ИНН and КПП attributes are passed
                    // null through the null-conditional access instead.
                    turnoverElement.SetElementAttribute("ИдПроизвИмп", GetExportXmlId(item.Producer));
                }
                turnoverElement.SetElementAttribute("Производитель", item.Producer?.CompanyOrName);
                turnoverElement.SetElementAttribute("ИНН", item.Producer?.TaxpayerIdNumber);
                turnoverElement.SetElementAttribute("КПП", item.Producer?.AccountingReasonCode);
                turnoverElement.SetElementAttribute("ОстатокНачало", FormatAmount(item.InitialBalance));
                turnoverElement.SetElementAttribute("ПоступлениеОтПроизводителей", FormatAmount(item.IncomeAmountFromProducer));
                turnoverElement.SetElementAttribute("ПоступлениеОтОптовиков", FormatAmount(item.IncomeAmountFromSupplier));
                turnoverElement.SetElementAttribute("ПоступлениеИмпорт", FormatAmount(item.IncomeAmountImported));
                turnoverElement.SetElementAttribute("ЗакупкиИтого", FormatAmount(item.PurchasingTotal));
                turnoverElement.SetElementAttribute("ВозвратОтПокупателей", FormatAmount(item.ReturnedAmount));
                turnoverElement.SetElementAttribute("ПрочееПоступление", FormatAmount(item.OtherIncomeAmount));
                turnoverElement.SetElementAttribute("ПеремещениеВнутриПоступление", FormatAmount(item.InternalIncomeAmount));
                turnoverElement.SetElementAttribute("ПоступлениеИтого", FormatAmount(item.IncomeTotal));
                turnoverElement.SetElementAttribute("Продажа", FormatAmount(item.SoldAmount));
                turnoverElement.SetElementAttribute("ПрочийРасход", FormatAmount(item.OtherOutcomeAmount));
                turnoverElement.SetElementAttribute("ВозвратПоставщику", FormatAmount(item.ReturnedToSupplierAmount));
                turnoverElement.SetElementAttribute("ПеремещениеВнутриРасход", FormatAmount(item.InternalOutcomeAmount));
                turnoverElement.SetElementAttribute("РасходИтого", FormatAmount(item.OutcomeTotal));
                turnoverElement.SetElementAttribute("ОстатокКонец", FormatAmount(item.FinalBalance));
            }

            return xmlDocument;
        }

        public virtual string GetCounteragentsXmlFileName()
        {
            // Companion files are named by form: the prefix plus the export code of Version, so
            // one version always yields the same two names.
            return $"Контрагенты_{AlcoholDeclarationVersionDataProvider.GetExportFileCode(Version)}.xml";
        }

        public virtual string GetTurnoverXmlFileName()
        {
            return $"Обороты_{AlcoholDeclarationVersionDataProvider.GetExportFileCode(Version)}.xml";
        }

        /// <summary>
        /// Имя файла декларации: код формы, ИНН, период и год, дата выгрузки, уникальный номер
        /// </summary>
        public virtual string GetDeclarationXmlFileName(AlcDecOrganizationRequisites requisites, int year, string quarterXmlExportCode)
        {
            // The parts are export code, ИНН, quarter code, year, today's date as ddMMyyyy and a
            // new upper-case GUID. For quarter code "3" the period part is "03" followed directly
            // by the four-digit year, and a null code pads to "00". Null requisites leave the ИНН
            // part empty, and the GUID makes every call return a different name.
            return string.Format("{0}_{1}_{2}{3}_{4}_{5}.xml",
                AlcoholDeclarationVersionDataProvider.GetExportFileCode(Version),
                requisites?.Inn,
                (quarterXmlExportCode ?? string.Empty).PadLeft(2, '0'),
                year,
                DateTime.Today.ToString("ddMMyyyy"),
                Guid.NewGuid().ToString().ToUpperInvariant());
        }

        /// <summary>
        /// Собирает печатную форму декларации и показывает её в предварительном просмотре
        /// </summary>
        public void PrintReport(AlcoholDeclarationAggregationModel model, YearQuarter reportYearQuarter, int reportYear, bool corrective, int correctionNumber)
        {
            // The print template comes from the subclass through StiReport. The builder fills it
            // from the same arguments that CreateDeclarationDocument takes, and the result is
            // shown as a preview rather than saved.
            var container = new AlcoholDeclarationPrintReportBuilder(StiReport)
                .Build(Version, model, reportYearQuarter, reportYear, corrective, correctionNumber);
            container.ShowPreview();
        }

        /// <summary>
        /// Загружает шаблон формы, поставляемый с модулем
        /// </summary>
        /// <param name="fileName">Имя шаблона, например 12.4.31.xml</param>
        protected XmlDocument LoadXmlTemplate(string fileName)
        {
            var xmlDocument = new XmlDocument();
            // The template is looked up as a manifest resource of this assembly under exactly
            // fileName, and the stream is disposed once the document has loaded.
            using (var stream = typeof(AlcoholDeclarationCreatorBase).Assembly.GetManifestResourceStream(fileName))
            {
                // A missing resource surfaces as FileNotFoundException carrying the requested
                // name.
                if (stream == null)
                {
                    throw new FileNotFoundException(fileName);
                }

                xmlDocument.Load(stream);
            }

            return xmlDocument;
        }

        /// <summary>
        /// Идентификатор контрагента в выгрузке (по нему же загрузка начальных остатков находит производителя)
        /// </summary>
        protected string GetExportXmlId(User user)
        {
            // The id is the absolute value of the user's hash code as a decimal string. Both
            // exports call this method, which keeps Ид and ИдПроизвИмп equal for the same
            // producer.
            return Math.Abs(user.GetHashCode()).ToString();
        }

        /// <summary>
        /// Физическое лицо (ИП): ИНН из 12 цифр или нет КПП
        /// </summary>
        protected bool IsIndividualPerson(string inn, string kpp)
        {
            // A blank KPP alone makes it true; otherwise the trimmed ИНН must be 12 characters. So
            // " 123456789012 " with a KPP gives true, a 10-digit ИНН with a KPP gives false, and a
            // null ИНН with a KPP gives false.
            return string.IsNullOrWhiteSpace(kpp) || inn?.Trim().Length == 12;
        }

        /// <summary>
        /// Each address part becomes a child element of parentElement, and blank parts write
        /// nothing.
        /// </summary>
        protected void CreateElementAddress(XmlElement parentElement, string countryCode, string postcode, string regionCode,
            string district, string city, string inhabitedLocality, string street, string house, string building, string letter, string flat)
        {
            SetElementText(parentElement, "КодСтраны", countryCode);
            SetElementText(parentElement, "Индекс", postcode);
            SetElementText(parentElement, "КодРегион", regionCode);
            SetElementText(parentElement, "Район", district);
            SetElementText(parentElement, "Город", city);
            SetElementText(parentElement, "НаселПункт", inhabitedLocality);
            SetElementText(parentElement, "Улица", street);
            SetElementText(parentElement, "Дом", house);
            SetElementText(parentElement, "Корпус", building);
            SetElementText(parentElement, "Литера", letter);
            SetElementText(parentElement, "Кварт", flat);
        }

        /// <summary>
        /// Строка прихода продукции от поставщика (формат 4.31)
        /// </summary>
        protected void CreateElementProduct(XmlElement supplierElement, AlcoholIncomeItem item)
        {
            var productElement = supplierElement.CreateElement("Продукция");
            // Uses the same four attribute codes as the 4.4 income row, but writes no row number.
            SetProductAttributes(productElement, item.NullableDate, item.TransportInvoiceNumber, item.CustomsDeclarationNumber, item.Volume,
                "П200000000013", "П200000000014", "П200000000015", "П200000000016");
        }

        /// <summary>
        /// Строка прихода продукции от поставщика (формат 4.4)
        /// </summary>
        protected void CreateElementProductIncome(XmlElement supplierElement, AlcoholIncomeItem item)
        {
            var productElement = supplierElement.CreateElement("Продукция");
            // The number is the count of Продукция children under this supplier element once the
            // new row exists, so numbering restarts for each supplier.
            productElement.SetElementAttribute("ПN", supplierElement.SelectNodes("Продукция").Count.ToString());
            SetProductAttributes(productElement, item.NullableDate, item.TransportInvoiceNumber, item.CustomsDeclarationNumber, item.Volume,
                "П200000000013", "П200000000014", "П200000000015", "П200000000016");
        }

        /// <summary>
        /// Строка возврата продукции поставщику (формат 4.4)
        /// </summary>
        protected void CreateElementProductReturned(XmlElement supplierElement, AlcoholReturnItem item)
        {
            var returnElement = supplierElement.CreateElement("Возврат");
            // Returns are numbered the same way but only among Возврат children, and they use
            // their own attribute codes, so a supplier's returns and incomes are counted
            // separately.
            returnElement.SetElementAttribute("ПN", supplierElement.SelectNodes("Возврат").Count.ToString());
            SetProductAttributes(returnElement, item.NullableDate, item.TransportInvoiceNumber, item.CustomsDeclarationNumber, item.Volume,
                "П200000000018", "П200000000019", "П200000000020", "П200000000021");
        }

        protected static string FormatAmount(decimal amount)
        {
            // Invariant culture keeps a dot as the decimal separator whatever the regional
            // settings, and values with more than five decimals are rounded to five.
            return amount.ToString(AmountFormat, NumberFormatInfo.InvariantInfo);
        }

        protected static string FormatDate(DateTime? date)
        {
            // A missing date becomes an empty string rather than a null attribute value.
            return date?.ToString(DateFormat) ?? string.Empty;
        }

        /// <summary>
        /// The four name parameters let income and return rows share this code while writing
        /// different attribute names.
        /// </summary>
        private static void SetProductAttributes(XmlElement element, DateTime? date, string transportInvoiceNumber,
            string customsDeclarationNumber, decimal volume, string dateName, string transportInvoiceName, string customsDeclarationName, string volumeName)
        {
            element.SetElementAttribute(dateName, FormatDate(date));
            element.SetElementAttribute(transportInvoiceName, transportInvoiceNumber);
            element.SetElementAttribute(customsDeclarationName, customsDeclarationNumber);
            element.SetElementAttribute(volumeName, FormatAmount(volume));
        }

        private static void SetElementText(XmlElement parentElement, string elementName, string value)
        {
            // Null, empty or whitespace-only values write nothing, and other values are trimmed
            // before writing.
            if (string.IsNullOrWhiteSpace(value))
            {
                return;
            }

            parentElement.FindOrCreateElement(elementName).InnerText = value.Trim();
        }

        private XmlDocument CreateDocument(string rootName)
        {
            var xmlDocument = new XmlDocument();
            // Every export declares UTF-8 and carries on its root today's date and the numeric
            // form code of Version, whatever the root name is.
            xmlDocument.AppendChild(xmlDocument.CreateXmlDeclaration("1.0", "utf-8", null));
            var rootElement = (XmlElement) xmlDocument.AppendChild(xmlDocument.CreateElement(rootName));
            rootElement.SetElementAttribute("ДатаДок", DateTime.Today.ToString(DateFormat));
            rootElement.SetElementAttribute("НомФорм", AlcoholDeclarationVersionDataProvider.GetCode(Version).ToString());
            return xmlDocument;
        }

        private void CreateElementCounteragent(XmlElement parentElement, string elementName, User user)
        {
            var element = parentElement.CreateElement(elementName);
            element.SetElementAttribute("Ид", GetExportXmlId(user));
            element.SetElementAttribute("Наим", user.CompanyOrName);
            element.SetElementAttribute("ИНН", user.TaxpayerIdNumber);
            // КПП is left out for individual entrepreneurs as decided by IsIndividualPerson, even
            // when the user has one recorded.
            if (!IsIndividualPerson(user.TaxpayerIdNumber, user.AccountingReasonCode))
            {
                element.SetElementAttribute("КПП", user.AccountingReasonCode);
            }
        }
    }
}
