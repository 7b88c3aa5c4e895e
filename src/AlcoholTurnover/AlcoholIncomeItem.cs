/*
 * Holds one incoming alcohol record: its class, producer, supplier, department, date, transport
 * invoice and customs declaration numbers, and volume. Date is a non-nullable view over
 * NullableDate.
 */
using System;
using Brarovo.Data;

namespace Brarovo.UI.AlcoholTurnover
{

    public class AlcoholIncomeItem
    {
        /// <summary>
        /// Leaves every reference property null, NullableDate null and Volume zero until they are
        /// set.
        /// </summary>
        public AlcoholIncomeItem()
        {
        }

        /// <summary>
        /// Volume is not among the parameters, so it stays zero until assigned.
        /// </summary>
        public AlcoholIncomeItem(AlcoholClass alcoholClass, User producer, DepartmentEntityEx department, User supplier,
            DateTime? date, string transportInvoiceNumber, string customsDeclarationNumber)
        {
            AlcoholClass = alcoholClass;
            Producer = producer;
            Department = department;
            Supplier = supplier;
            NullableDate = date;
            TransportInvoiceNumber = transportInvoiceNumber;
            CustomsDeclarationNumber = customsDeclarationNumber;
        }

        public DepartmentEntityEx Department { get; set; }
        public AlcoholClass AlcoholClass { get; set; }
        public User Producer { get; set; }
        public User Supplier { get; set; }
        /// <summary>
        /// Reading gives DateTime.MinValue when NullableDate is null. Writing always stores a
        /// value, so after any write NullableDate is never null.
        /// </summary>
        public DateTime Date
        {
            get { return NullableDate.GetValueOrDefault(); }
            set { NullableDate = value; }
        }
        public DateTime? NullableDate { get; set; }
        public string TransportInvoiceNumber { get; set; }
        public string CustomsDeclarationNumber { get; set; }
        public decimal Volume { get; set; }
    }
}
