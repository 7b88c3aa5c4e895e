/*
 * Immutable rows for the incoming-deliveries part of the beer declaration. Each row carries the
 * product class, producer, supplier, delivery document and volume, all fixed in the constructor
 * and exposed through read-only properties for the report to bind. The derived row adds a
 * department name, reason code and address. It passes every other value straight to the base
 * constructor, so code that walks a list of base rows also sees department rows.
 */
using System;

namespace Brarovo.UI.PrintTemplates.Reports
{
    public class BeerAlcoholIncomePrintTemplateItem
    {
        public BeerAlcoholIncomePrintTemplateItem(
            string alcoholClassName, string alcoholClassCode,
            string producerName, string producerINN, string producerKPP,
            string supplierName, string supplierINN, string supplierKPP,
            DateTime? date, string transportInvoiceNumber, string customsDeclarationNumber, decimal? volume)
        {
            AlcoholClassName = alcoholClassName;
            AlcoholClassCode = alcoholClassCode;
            ProducerName = producerName;
            ProducerInn = producerINN;
            ProducerKpp = producerKPP;
            SupplierName = supplierName;
            SupplierInn = supplierINN;
            SupplierKpp = supplierKPP;
            Date = date;
            TransportInvoiceNumber = transportInvoiceNumber;
            CustomsDeclarationNumber = customsDeclarationNumber;
            Volume = volume;
        }

        public string AlcoholClassName { get; }
        public string AlcoholClassCode { get; }
        public string ProducerName { get; }
        public string ProducerInn { get; }
        public string ProducerKpp { get; }
        public string SupplierName { get; }
        public string SupplierInn { get; }
        public string SupplierKpp { get; }
        public DateTime? Date { get; }
        public string TransportInvoiceNumber { get; }
        public string CustomsDeclarationNumber { get; }
        /// <summary>
        /// A null volume is passed through as is; nothing here replaces it with zero.
        /// </summary>
        public decimal? Volume { get; }
    }

    public class BeerAlcoholIncomeWithDepPrintTemplateItem : BeerAlcoholIncomePrintTemplateItem
    {
        /// <summary>
        /// These are readonly fields rather than auto-properties, but like the base values they are
        /// set only once, in the constructor.
        /// </summary>
        private readonly string departmentName;
        private readonly string departmentAccountingReasonCode;
        private readonly string departmentAddress;

        /// <summary>
        /// The department arguments sit between the class code and the producer name, unlike the
        /// base order, and are left out of the base call. Swapping string arguments of the same
        /// type still compiles and shifts data into the wrong columns.
        /// </summary>
        public BeerAlcoholIncomeWithDepPrintTemplateItem(
            string alcoholClassName, string alcoholClassCode,
            string departmentName, string departmentAccountingReasonCode, string departmentAddress,
            string producerName, string producerINN, string producerKPP,
            string supplierName, string supplierINN, string supplierKPP,
            DateTime? date, string transportInvoiceNumber, string customsDeclarationNumber, decimal? volume)
            : base(alcoholClassName, alcoholClassCode, producerName, producerINN, producerKPP,
                supplierName, supplierINN, supplierKPP, date, transportInvoiceNumber, customsDeclarationNumber, volume)
        {

            this.departmentName = departmentName;
            this.departmentAccountingReasonCode = departmentAccountingReasonCode;
            this.departmentAddress = departmentAddress;
        }

        public string DepartmentName { get { return departmentName; } }

        public string DepartmentAccountingReasonCode { get { return departmentAccountingReasonCode; } }

        public string DepartmentAddress { get { return departmentAddress; } }
    }
}
