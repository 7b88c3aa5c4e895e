/*
 * Immutable rows for the returns part of the beer declaration: product class, producer, supplier,
 * document and volume. The derived row adds a department name, reason code and address.
 */
using System;

namespace Brarovo.UI.PrintTemplates.Reports
{
    /// <summary>
    /// One return row without a department, bound by the report as a plain object.
    /// </summary>
    public class BeerAlcoholReturnPrintTemplateItem
    {
        /// <summary>
        /// Stores every argument unchanged and checks none of them, so nulls reach the report as
        /// given. The producerINN and similar parameters fill the Inn and Kpp properties.
        /// </summary>
        public BeerAlcoholReturnPrintTemplateItem(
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
            // Null when the return has no document date; the report receives the empty value.
            Date = date;
            TransportInvoiceNumber = transportInvoiceNumber;
            CustomsDeclarationNumber = customsDeclarationNumber;
            // Null when no volume is known. The value is passed on without any conversion of
            // units.
            Volume = volume;
        }

        /// <summary>
        /// Each property is get-only and is set only in the constructor, so a row cannot change
        /// after it is built.
        /// </summary>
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
        public decimal? Volume { get; }
    }

    /// <summary>
    /// A return row tied to a department, for the part of the declaration broken down by
    /// department.
    /// </summary>
    public class BeerAlcoholReturnWithDepPrintTemplateItem : BeerAlcoholReturnPrintTemplateItem
    {
        /// <summary>
        /// The three department arguments come right after the class code, ahead of the producer,
        /// unlike their place among the properties. Callers must pass them in that position.
        /// </summary>
        public BeerAlcoholReturnWithDepPrintTemplateItem(
            string alcoholClassName, string alcoholClassCode,
            string departmentName, string departmentAccountingReasonCode, string departmentAddress,
            string producerName, string producerINN, string producerKPP,
            string supplierName, string supplierINN, string supplierKPP,
            DateTime? date, string transportInvoiceNumber, string customsDeclarationNumber, decimal? volume)
            : base(alcoholClassName, alcoholClassCode, producerName, producerINN, producerKPP,
                supplierName, supplierINN, supplierKPP, date, transportInvoiceNumber, customsDeclarationNumber, volume)
        {
            DepartmentName = departmentName;
            DepartmentAccountingReasonCode = departmentAccountingReasonCode;
            DepartmentAddress = departmentAddress;
        }

        /// <summary>
        /// Like the inherited properties, these are fixed once the row is built.
        /// </summary>
        public string DepartmentName { get; }
        public string DepartmentAccountingReasonCode { get; }
        public string DepartmentAddress { get; }
    }
}
