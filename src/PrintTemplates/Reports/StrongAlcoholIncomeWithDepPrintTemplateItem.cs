/*
 * Delivery row for strong spirits that adds a department name, reason code and address to the
 * inherited values.
 */
using System;

namespace Brarovo.UI.PrintTemplates.Reports
{
    ///<summary>
    /// Элемент строки формы отчета по поступлениям с указанием подразделения
    ///</summary>
    public class StrongAlcoholIncomeWithDepPrintTemplateItem : StrongAlcoholIncomePrintTemplateItem
    {
        /// <summary>
        /// The department arguments come right after the class code, before the producer. The
        /// licence number, activity type, issue and expiry dates and supplierLicenceFromHom are
        /// passed straight on to the base row.
        /// </summary>
        public StrongAlcoholIncomeWithDepPrintTemplateItem(
            string alcoholClassName, string alcoholClassCode,
            string departmentName, string departmentAccountingReasonCode, string departmentAddress,
            string producerName, string producerINN, string producerKPP,
            string supplierName, string supplierINN, string supplierKPP,
            string supplierLicenceNumber, string supplierLicenceActivityType, DateTime? supplierLicenceIssueDate, DateTime? supplierLicenceExpiryDate,
            string supplierLicenceFromHom,
            DateTime? date, string transportInvoiceNumber, string customsDeclarationNumber, decimal? volume)
            : base(alcoholClassName, alcoholClassCode,
                producerName, producerINN, producerKPP,
                supplierName, supplierINN, supplierKPP,
                supplierLicenceNumber, supplierLicenceActivityType, supplierLicenceIssueDate, supplierLicenceExpiryDate,
                supplierLicenceFromHom,
                date, transportInvoiceNumber, customsDeclarationNumber, volume)
        {
            // Stored as given, with no check, so a null department field stays null in the report.
            DepartmentName = departmentName;
            DepartmentAccountingReasonCode = departmentAccountingReasonCode;
            DepartmentAddress = departmentAddress;
        }

        /// <summary>
        /// These are get-only and set only in the constructor, so the row cannot change after it is
        /// built.
        /// </summary>
        public string DepartmentName { get; }
        public string DepartmentAccountingReasonCode { get; }
        public string DepartmentAddress { get; }
    }
}
