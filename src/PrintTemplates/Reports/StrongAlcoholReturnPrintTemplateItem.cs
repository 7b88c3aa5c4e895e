/*
 * Immutable row for strong-spirits returns to suppliers: product class, producer, supplier with its
 * licence activity type, document and volume, all set once and read by the report.
 */
using System;

namespace Brarovo.UI.PrintTemplates.Reports
{
    /// <summary>
    /// Unlike a delivery row, it carries only the supplier licence activity type, not the licence
    /// number or dates.
    /// </summary>
    public class StrongAlcoholReturnPrintTemplateItem
    {
        /// <summary>
        /// Stores all arguments unchanged, and none of them is checked. The activity type comes
        /// right after the supplier KPP.
        /// </summary>
        public StrongAlcoholReturnPrintTemplateItem(
            string alcoholClassName, string alcoholClassCode,
            string producerName, string producerINN, string producerKPP,
            string supplierName, string supplierINN, string supplierKPP,
            string supplierLicenceActivityType,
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
            // Taken as a plain string and printed as given.
            SupplierLicenceActivityType = supplierLicenceActivityType;
            Date = date;
            TransportInvoiceNumber = transportInvoiceNumber;
            CustomsDeclarationNumber = customsDeclarationNumber;
            Volume = volume;
        }

        /// <summary>
        /// Every property is get-only and assigned only in the constructor.
        /// </summary>
        public string AlcoholClassName { get; }
        public string AlcoholClassCode { get; }
        public string ProducerName { get; }
        public string ProducerInn { get; }
        public string ProducerKpp { get; }
        public string SupplierName { get; }
        public string SupplierInn { get; }
        public string SupplierKpp { get; }
        public string SupplierLicenceActivityType { get; }
        public DateTime? Date { get; }
        public string TransportInvoiceNumber { get; }
        public string CustomsDeclarationNumber { get; }
        /// <summary>
        /// Null means no volume. It is passed on without any conversion of units.
        /// </summary>
        public decimal? Volume { get; }
    }
}
