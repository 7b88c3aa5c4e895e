/*
 * Turns a turnover record for one department, alcohol class and producer into an XML-serializable
 * set of ids and twelve decimal amounts, and rebuilds the record by loading the entities back
 * through EntityManager. For each reference the copy constructor keeps only its id, with
 * Guid.Empty standing for a missing one, and GetAlcoholTurnoverItem maps Guid.Empty back to null.
 * Equality and the hash compare every stored value, so two snapshots of the same figures match
 * even when they are different instances.
 */
using System;
using System.Xml.Serialization;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;

namespace Brarovo.UI.AlcoholTurnover
{
    public class AlcoholTurnoverSerializableItem
    {
        /// <summary>
        /// XmlSerializer needs this constructor, since it builds the object empty and then sets
        /// each public property.
        /// </summary>
        public AlcoholTurnoverSerializableItem()
        {
        }

        public AlcoholTurnoverSerializableItem(AlcoholTurnoverItem item)
        {
            // All three references are null-checked here, so a record with no department still
            // converts and stores Guid.Empty for it.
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

            // Amounts are copied as decimals without rounding, so the serialized figures match the
            // record exactly; this list, the initializer in GetAlcoholTurnoverItem and the
            // comparison in Equals must all name the same twelve amounts.
            InitialBalance = item.InitialBalance;
            IncomeAmountFromProducer = item.IncomeAmountFromProducer;
            IncomeAmountImported = item.IncomeAmountImported;
            IncomeAmountFromSupplier = item.IncomeAmountFromSupplier;
            ReturnedAmount = item.ReturnedAmount;
            OtherIncomeAmount = item.OtherIncomeAmount;
            InternalIncomeAmount = item.InternalIncomeAmount;
            SoldAmount = item.SoldAmount;
            ReturnedToSupplierAmount = item.ReturnedToSupplierAmount;
            OtherOutcomeAmount = item.OtherOutcomeAmount;
            InternalOutcomeAmount = item.InternalOutcomeAmount;
            DepreciatedBalance = item.DepreciatedBalance;
        }

        /// <summary>
        /// Each property is written as its own child element named after the property, and decimals
        /// keep their full precision in the XML.
        /// </summary>
        [XmlElement]
        public Guid DepartmentId { get; set; }
        [XmlElement]
        public Guid AlcoholClassId { get; set; }
        [XmlElement]
        public Guid ProducerId { get; set; }
        [XmlElement]
        public decimal InitialBalance { get; set; }
        [XmlElement]
        public decimal IncomeAmountFromProducer { get; set; }
        [XmlElement]
        public decimal IncomeAmountImported { get; set; }
        [XmlElement]
        public decimal IncomeAmountFromSupplier { get; set; }
        [XmlElement]
        public decimal ReturnedAmount { get; set; }
        [XmlElement]
        public decimal OtherIncomeAmount { get; set; }
        [XmlElement]
        public decimal InternalIncomeAmount { get; set; }
        [XmlElement]
        public decimal SoldAmount { get; set; }
        [XmlElement]
        public decimal ReturnedToSupplierAmount { get; set; }
        [XmlElement]
        public decimal OtherOutcomeAmount { get; set; }
        [XmlElement]
        public decimal InternalOutcomeAmount { get; set; }
        [XmlElement]
        public decimal DepreciatedBalance { get; set; }

        /// <summary>
        /// Each non-empty id costs one EntityManager lookup, so rebuilding many items issues one
        /// lookup per reference; an empty id skips the lookup and gives null.
        /// </summary>
        public AlcoholTurnoverItem GetAlcoholTurnoverItem()
        {
            var alcoholClass = AlcoholClassId.IsEmpty()
                ? null
                : EntityManager.INSTANCE.Get<AlcoholClass>(AlcoholClassId);
            var producer = ProducerId.IsEmpty() ? null : EntityManager.INSTANCE.Get<User>(ProducerId);
            var department = DepartmentId.IsEmpty() ? null : EntityManager.INSTANCE.Get<DepartmentEntity>(DepartmentId);
            // The department is wrapped in DepartmentEntityEx even when its lookup returned null,
            // and the twelve amounts are set through the object initializer after the constructor
            // runs.
            return new AlcoholTurnoverItem(alcoholClass, producer, new DepartmentEntityEx(department))
            {
                InitialBalance = InitialBalance,
                IncomeAmountFromProducer = IncomeAmountFromProducer,
                IncomeAmountImported = IncomeAmountImported,
                IncomeAmountFromSupplier = IncomeAmountFromSupplier,
                ReturnedAmount = ReturnedAmount,
                OtherIncomeAmount = OtherIncomeAmount,
                InternalIncomeAmount = InternalIncomeAmount,
                SoldAmount = SoldAmount,
                ReturnedToSupplierAmount = ReturnedToSupplierAmount,
                OtherOutcomeAmount = OtherOutcomeAmount,
                InternalOutcomeAmount = InternalOutcomeAmount,
                DepreciatedBalance = DepreciatedBalance
            };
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

            // The as cast also accepts derived types, so a subclass instance can compare equal to
            // a base one.
            var item = obj as AlcoholTurnoverSerializableItem;
            if (item == null)
            {
                return false;
            }

            return Equals(item);
        }

        /// <summary>
        /// other must be non-null, and the object overload filters out null before calling it;
        /// decimal == ignores trailing zeros, so 1.0 and 1.00 count as equal.
        /// </summary>
        public bool Equals(AlcoholTurnoverSerializableItem other)
        {
            return DepartmentId == other.DepartmentId
                && AlcoholClassId == other.AlcoholClassId
                && ProducerId == other.ProducerId
                && InitialBalance == other.InitialBalance
                && IncomeAmountFromProducer == other.IncomeAmountFromProducer
                && IncomeAmountImported == other.IncomeAmountImported
                && IncomeAmountFromSupplier == other.IncomeAmountFromSupplier
                && ReturnedAmount == other.ReturnedAmount
                && OtherIncomeAmount == other.OtherIncomeAmount
                && InternalIncomeAmount == other.InternalIncomeAmount
                && SoldAmount == other.SoldAmount
                && ReturnedToSupplierAmount == other.ReturnedToSupplierAmount
                && OtherOutcomeAmount == other.OtherOutcomeAmount
                && InternalOutcomeAmount == other.InternalOutcomeAmount
                && DepreciatedBalance == other.DepreciatedBalance;
        }
        public override int GetHashCode()
        {
            // XORs the hash of every field that Equals compares, so equal items always hash alike.
            return
                DepartmentId.GetHashCode() ^
                AlcoholClassId.GetHashCode() ^
                ProducerId.GetHashCode() ^
                InitialBalance.GetHashCode() ^
                IncomeAmountFromProducer.GetHashCode() ^
                IncomeAmountImported.GetHashCode() ^
                IncomeAmountFromSupplier.GetHashCode() ^
                ReturnedAmount.GetHashCode() ^
                OtherIncomeAmount.GetHashCode() ^
                InternalIncomeAmount.GetHashCode() ^
                SoldAmount.GetHashCode() ^
                ReturnedToSupplierAmount.GetHashCode() ^
                OtherOutcomeAmount.GetHashCode() ^
                InternalOutcomeAmount.GetHashCode() ^
                DepreciatedBalance.GetHashCode();
        }

    }
}
