/*
 * Return row for strong spirits that adds a department name, reason code and address to the
 * inherited values.
 */
using System;

namespace Brarovo.UI.PrintTemplates.Reports
{
    ///<summary>
    /// Элемент в строки формы отчета с указанием подразделения
    ///</summary>
    public class StrongAlcoholReturnWithDepPrintTemplateItem : StrongAlcoholReturnPrintTemplateItem
    {
        /// <summary>
        /// The department arguments follow the class code but are dropped from the base call. The
        /// base gets only the supplier's licence activity type, with no licence number or dates.
        /// </summary>
        public StrongAlcoholReturnWithDepPrintTemplateItem(
            String alcoholClassName, 
            String alcoholClassCode,
            String departmentName, String departmentAccountingReasonCode, String departmentAddress,
            String producerName, String producerINN, String producerKPP,
            String supplierName, String supplierINN, String supplierKPP,
            String supplierLicenceActivityType,
            DateTime? date, String transportInvoiceNumber, String customsDeclarationNumber, decimal? volume)
            : base(alcoholClassName, alcoholClassCode,
                producerName, producerINN, producerKPP,
                supplierName, supplierINN, supplierKPP, supplierLicenceActivityType, 
                date, transportInvoiceNumber, customsDeclarationNumber, volume)
        {
            DepartmentName = departmentName;
            DepartmentAccountingReasonCode = departmentAccountingReasonCode;
            DepartmentAddress = departmentAddress;
        }

        /// <summary>
        /// Set once in the constructor; the row has no other state.
        /// </summary>
        public String DepartmentName { get; }
        public String DepartmentAccountingReasonCode { get; }
        public String DepartmentAddress { get; }
    }
}
