/*
 * Flat, XML-serializable copy of an AlcoholIncomeItem. References to the department, alcohol
 * class, producer and supplier are kept as ids, the date as a string, and the rest as plain
 * values. GetAlcoholIncomeItem reverses the copy by looking the ids up through EntityManager. The
 * equality members compare every stored field, so saved models can be compared by content.
 */
using System;
using System.Xml.Serialization;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;

namespace Brarovo.UI.AlcoholTurnover
{
    public class AlcoholIncomeSerializableItem : IEquatable<AlcoholIncomeSerializableItem>
    {
        public AlcoholIncomeSerializableItem()
        {
        }

        public AlcoholIncomeSerializableItem(AlcoholIncomeItem item)
        {
            // Absent references stay Guid.Empty, which GetAlcoholIncomeItem reads back as null.
            if (item.Department != null)
            {
                DepartmentId = item.Department.Id;
            }

            if (item.AlcoholClass != null)
            {
                AlcoholClassId = item.AlcoholClass.Id;
            }

            if (item.Producer != null)
            {
                ProducerId = item.Producer.Id;
            }

            if (item.Supplier != null)
            {
                SupplierId = item.Supplier.Id;
            }

            // The "s" pattern gives a sortable, culture-independent form such as
            // yyyy-MM-ddTHH:mm:ss, and a missing date stays null.
            DateString = item.NullableDate?.ToString("s");
            TransportInvoiceNumber = item.TransportInvoiceNumber;
            CustomsDeclarationNumber = item.CustomsDeclarationNumber;
            Volume = item.Volume;
        }

        [XmlElement]
        public Guid DepartmentId { get; set; }
        [XmlElement]
        public Guid AlcoholClassId { get; set; }
        [XmlElement]
        public Guid ProducerId { get; set; }
        [XmlElement]
        public Guid SupplierId { get; set; }
        [XmlElement]
        public string DateString { get; set; }
        [XmlElement]
        public string TransportInvoiceNumber { get; set; }
        [XmlElement]
        public string CustomsDeclarationNumber { get; set; }
        [XmlElement]
        public decimal Volume { get; set; }

        public AlcoholIncomeItem GetAlcoholIncomeItem()
        {
            var alcoholClass = AlcoholClassId.IsEmpty()
                ? null
                : EntityManager.INSTANCE.Get<AlcoholClass>(AlcoholClassId);
            var producer = ProducerId.IsEmpty() ? null : EntityManager.INSTANCE.Get<User>(ProducerId);
            var department = DepartmentId.IsEmpty()
                ? null
                : EntityManager.INSTANCE.Get<DepartmentEntity>(DepartmentId);
            var supplier = SupplierId.IsEmpty() ? null : EntityManager.INSTANCE.Get<User>(SupplierId);
            DateTime? date = null;
            // A null, empty or unparsable string leaves the date null instead of throwing, and the
            // sortable form written above parses whatever the culture.
            if (DateTime.TryParse(DateString, out var parseResult))
            {
                date = parseResult;
            }
            // The department is always wrapped, even when null, which gives an empty
            // DepartmentEntityEx with a Guid.Empty id; Volume is set after construction because
            // the constructor does not take it.
            return new AlcoholIncomeItem(alcoholClass, producer, new DepartmentEntityEx(department), supplier, date,
                TransportInvoiceNumber, CustomsDeclarationNumber)
            {
                Volume = Volume
            };
        }

        public bool Equals(AlcoholIncomeSerializableItem other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Decimal comparison ignores trailing zeros, so volumes 1.5 and 1.50 count as equal;
            // strings compare ordinally, and two nulls are equal.
            return DepartmentId.Equals(other.DepartmentId) && AlcoholClassId.Equals(other.AlcoholClassId) &&
                   ProducerId.Equals(other.ProducerId) && SupplierId.Equals(other.SupplierId) &&
                   string.Equals(DateString, other.DateString) && string.Equals(TransportInvoiceNumber, other.TransportInvoiceNumber) &&
                   string.Equals(CustomsDeclarationNumber, other.CustomsDeclarationNumber) && Volume == other.Volume;
        }

        public override bool Equals(object obj)
        {
            // Requires exactly the same runtime type, so a derived instance never equals a base
            // one.
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((AlcoholIncomeSerializableItem) obj);
        }

        public override int GetHashCode()
        {
            // Each field is folded in by multiplying by 397 and XORing. Unchecked lets the
            // multiplication wrap instead of throwing in a checked build, and null strings
            // contribute 0.
            unchecked
            {
                var hashCode = DepartmentId.GetHashCode();
                hashCode = (hashCode * 397) ^ AlcoholClassId.GetHashCode();
                hashCode = (hashCode * 397) ^ ProducerId.GetHashCode();
                hashCode = (hashCode * 397) ^ SupplierId.GetHashCode();
                hashCode = (hashCode * 397) ^ (DateString != null ? DateString.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (TransportInvoiceNumber != null ? TransportInvoiceNumber.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (CustomsDeclarationNumber != null ? CustomsDeclarationNumber.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ Volume.GetHashCode();
                return hashCode;
            }
        }
    }
}
