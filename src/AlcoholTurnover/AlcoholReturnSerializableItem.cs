/*
 * Converts an alcohol return record into a flat, XML-serializable form that keeps only entity ids,
 * text and the volume, and rebuilds a full record from it by loading each entity back through
 * EntityManager. The constructor and GetAlcoholReturnItem work as a pair: a reference that is null
 * on the way in stays Guid.Empty and comes back as null. Equality and the hash cover all eight
 * stored properties, so copies built from the same record match.
 */
using System;
using System.Xml.Serialization;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;

namespace Brarovo.UI.AlcoholTurnover
{
    public class AlcoholReturnSerializableItem : IEquatable<AlcoholReturnSerializableItem>
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor, which creates an empty instance and
        /// then sets each public property.
        /// </summary>
        public AlcoholReturnSerializableItem()
        {
        }

        public AlcoholReturnSerializableItem(AlcoholReturnItem item)
        {
            // Department is read without a null check, so the source record must have one; the
            // class, producer and supplier below are optional and stay Guid.Empty when absent.
            DepartmentId = item.Department.Id;
            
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
            
            // The "s" sortable pattern writes the date as yyyy-MM-ddTHH:mm:ss with no zone, which
            // DateTime.TryParse in GetAlcoholReturnItem reads back; a missing date stays null.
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

        public AlcoholReturnItem GetAlcoholReturnItem()
        {
            // Each id gets its own lookup, and an empty id skips the lookup and yields null,
            // matching the null checks in the constructor.
            var alcoholClass = AlcoholClassId.IsEmpty()
                ? null
                : EntityManager.INSTANCE.Get<AlcoholClass>(AlcoholClassId);
            var producer = ProducerId.IsEmpty() ? null : EntityManager.INSTANCE.Get<User>(ProducerId);
            var department = DepartmentId.IsEmpty()
                ? null
                : EntityManager.INSTANCE.Get<DepartmentEntity>(DepartmentId);
            var supplier = SupplierId.IsEmpty() ? null : EntityManager.INSTANCE.Get<User>(SupplierId);
            DateTime? date = null;
            // A null or unparsable DateString leaves the date null instead of throwing.
            if (DateTime.TryParse(DateString, out var parseResult))
            {
                date = parseResult;
            }
            return new AlcoholReturnItem(date, alcoholClass, new DepartmentEntityEx(department), producer, supplier,
                TransportInvoiceNumber, CustomsDeclarationNumber)
            {
                Volume = Volume
            };
        }

        public bool Equals(AlcoholReturnSerializableItem other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return DepartmentId.Equals(other.DepartmentId) && AlcoholClassId.Equals(other.AlcoholClassId) &&
                   ProducerId.Equals(other.ProducerId) && SupplierId.Equals(other.SupplierId) &&
                   string.Equals(DateString, other.DateString) && string.Equals(TransportInvoiceNumber, other.TransportInvoiceNumber) &&
                   string.Equals(CustomsDeclarationNumber, other.CustomsDeclarationNumber) && Volume == other.Volume;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The exact type check means a derived instance never equals a base one, which keeps
            // Equals symmetric.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((AlcoholReturnSerializableItem) obj);
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-XOR wrap on overflow instead of throwing under
            // checked arithmetic, and multiplying before each XOR makes the result depend on field
            // order.
            unchecked
            {
                var hashCode = DepartmentId.GetHashCode();
                hashCode = (hashCode * 397) ^ AlcoholClassId.GetHashCode();
                hashCode = (hashCode * 397) ^ ProducerId.GetHashCode();
                hashCode = (hashCode * 397) ^ SupplierId.GetHashCode();
                // Null strings add 0, which agrees with string.Equals treating two nulls as equal.
                hashCode = (hashCode* 397) ^ (DateString != null ? DateString.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (TransportInvoiceNumber != null ? TransportInvoiceNumber.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (CustomsDeclarationNumber != null ? CustomsDeclarationNumber.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ Volume.GetHashCode();
                return hashCode;
            }
        }
    }
}
