/*
 * Holds one alcohol return record: alcohol class, department, producer, supplier, date, invoice
 * and customs numbers, and volume, with a non-nullable view of the date.
 */
using System;
using Brarovo.Data;

namespace Brarovo.UI.AlcoholTurnover
{
	public class AlcoholReturnItem
	{
		public AlcoholReturnItem()
		{
		}

		public AlcoholReturnItem(DateTime? returnDate, AlcoholClass alcoholClass, DepartmentEntityEx department, User producer, User supplier, string transportInvoiceNumber, string customsDeclarationNumber)
		{
			NullableDate = returnDate;
			AlcoholClass = alcoholClass;
			Department = department;
			Producer = producer;
			Supplier = supplier;
			TransportInvoiceNumber = transportInvoiceNumber;
			CustomsDeclarationNumber = customsDeclarationNumber;
		}

		public AlcoholClass AlcoholClass { get; set; }
		public DepartmentEntityEx Department { get; set; }
		public User Producer { get; set; }
		public User Supplier { get; set; }
		public DateTime? NullableDate { get; set; }
		/// <summary>
		/// Reading gives default(DateTime) when no date is set, and writing always stores a value,
		/// so NullableDate is non-null after any assignment.
		/// </summary>
		public DateTime Date { get { return NullableDate.GetValueOrDefault(); } set { NullableDate = value; } }
		public string TransportInvoiceNumber { get; set; }
		public string CustomsDeclarationNumber { get; set; }
		/// <summary>
		/// The constructor doesn't set this, so it stays zero until assigned.
		/// </summary>
		public decimal Volume { get; set; }
	}
}
