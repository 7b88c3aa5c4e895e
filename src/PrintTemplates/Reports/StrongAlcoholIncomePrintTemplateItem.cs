/*
 * Immutable row for strong-spirits deliveries. Besides product class, producer, supplier, document
 * and volume, it carries the supplier's licence number, activity type, issue and expiry dates and
 * the SupplierLicenceFromHom value, all set once and read by the report.
 */
using System;

namespace Brarovo.UI.PrintTemplates.Reports
{
    public class StrongAlcoholIncomePrintTemplateItem
    {
        /// <summary>
        /// The licence arguments come between the supplier KPP and the delivery date. Most of them
        /// are strings, so a shifted argument still compiles and lands in the wrong column.
        /// </summary>
        public StrongAlcoholIncomePrintTemplateItem(
            string alcoholClassName, string alcoholClassCode,
            string producerName, string producerINN, string producerKPP,
            string supplierName, string supplierINN, string supplierKPP,
            string supplierLicenceNumber, string supplierLicenceActivityType, DateTime? supplierLicenceIssueDate, DateTime? supplierLicenceExpiryDate,
            string supplierLicenceFromHom,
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
            SupplierLicenceNumber = supplierLicenceNumber;
            SupplierLicenceActivityType = supplierLicenceActivityType;
            SupplierLicenceIssueDate = supplierLicenceIssueDate;
            SupplierLicenceExpiryDate = supplierLicenceExpiryDate;
            SupplierLicenceFromHom = supplierLicenceFromHom;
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
        public string SupplierLicenceNumber { get; }
        public string SupplierLicenceActivityType { get; }
        /// <summary>
        /// The licence dates and the delivery date are nullable and passed through unchanged, so a
        /// missing date stays null rather than becoming a default value.
        /// </summary>
        public DateTime? SupplierLicenceIssueDate { get; }
        public DateTime? SupplierLicenceExpiryDate { get; }
        public string SupplierLicenceFromHom { get; }
        public DateTime? Date { get; }
        public string TransportInvoiceNumber { get; }
        public string CustomsDeclarationNumber { get; }
        /// <summary>
        /// Volume is likewise stored as given, with null kept as null.
        /// </summary>
        public decimal? Volume { get; }
    }
}
