/*
 * Pairs a department with an alcohol class as a value key, so that two instances built from equal
 * parts compare equal and hash alike. Both parts are set once in the constructor and compared
 * through their own Equals.
 */
using Brarovo.Data;

namespace Brarovo.UI.AlcoholTurnover
{
    public class AlcoholClassWithDepartmentGroupingSet
    {
        public AlcoholClassWithDepartmentGroupingSet(DepartmentEntityEx departmentEntity, AlcoholClass alcoholClass)
        {
            DepartmentEntity = departmentEntity;
            AlcoholClass = alcoholClass;
        }

        public DepartmentEntityEx DepartmentEntity { get; private set; }

        public AlcoholClass AlcoholClass { get; private set; }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            // Requires the exact same runtime type, so an instance of a derived class never equals
            // a base instance.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((AlcoholClassWithDepartmentGroupingSet) obj);
        }

        public bool Equals(AlcoholClassWithDepartmentGroupingSet other)
        {
            if (other == null)
            {
                return false;
            }
            // The static object.Equals treats two null parts as equal and otherwise calls the
            // part's own Equals.
            return Equals(DepartmentEntity, other.DepartmentEntity) && Equals(AlcoholClass, other.AlcoholClass);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = 0;
                // A null part adds nothing to the hash, which matches Equals treating two nulls as
                // equal.
                if (DepartmentEntity != null)
                {
                    hashCode ^= DepartmentEntity.GetHashCode();
                }

                if (AlcoholClass != null)
                {
                    hashCode ^= AlcoholClass.GetHashCode();
                }
                return hashCode;
            }
        }
    }
}
