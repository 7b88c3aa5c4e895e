/*
 * Acts as a value key for grouping rows by store and alcohol class. Two instances are equal when
 * both members are equal, the hash is built to match, and the key converts to an
 * AlcoholClassWithDepartmentGroupingSet.
 */
using Brarovo.Data;
namespace Brarovo.UI.AlcoholTurnover
{
    public class ProductWithDepartmentGroupingSet
    {
        public ProductWithDepartmentGroupingSet(DepartmentEntityEx departmentEntity, AlcoholClass alcoholClass)
        {
            DepartmentEntity = departmentEntity;
            AlcoholClass = alcoholClass;
        }

        public DepartmentEntityEx DepartmentEntity { get; private set; }

        public AlcoholClass AlcoholClass { get; private set; }

        public override bool Equals(object obj)
        {
            if(obj == null)
                return false;
            // Requires the exact same runtime type, so a derived instance never equals a base one.
            if(obj.GetType() != GetType())
                return false;
            return Equals((ProductWithDepartmentGroupingSet) obj);
        }

        public bool Equals(ProductWithDepartmentGroupingSet other)
        {
            if(other == null)
                return false;
            // The static object.Equals treats two nulls as equal, so keys with a missing member
            // still compare.
            return Equals(DepartmentEntity, other.DepartmentEntity) && Equals(AlcoholClass, other.AlcoholClass);
        }

        public override int GetHashCode()
        {
            // XOR of the member hashes, where a null member adds 0. Equal keys give equal hashes
            // as long as the members' own Equals and GetHashCode agree.
            var hashCode = 0;
            if(DepartmentEntity != null)
                hashCode ^= DepartmentEntity.GetHashCode();
            if(AlcoholClass != null)
                hashCode ^= AlcoholClass.GetHashCode();
            return hashCode;
        }

        public AlcoholClassWithDepartmentGroupingSet GetAlcoholClassWithDepartmentGroupingSet()
        {
            return new AlcoholClassWithDepartmentGroupingSet(DepartmentEntity, AlcoholClass);
        }
    }
}
