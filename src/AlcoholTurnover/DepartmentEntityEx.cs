/*
 * Snapshot of a department for the declaration: copies its name, its KPP, its legal entity's INN,
 * a parsed address and its stores, and compares by Id only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.UI.AlcoholTurnover
{
    /// <summary>
    /// Подразделение (обособленное подразделение) юр. лица со своими складами. Равенство по Id.
    /// </summary>
    public class DepartmentEntityEx
    {
        public DepartmentEntityEx(DepartmentEntity department)
        {
            // A null department yields Guid.Empty, a null name, KPP and INN, an empty address and
            // no stores, and all such instances are equal to each other.
            if (department == null)
            {
                Address = new AddressElement(string.Empty);
                Stores = new List<Store>();
                return;
            }

            Id = department.Id;
            Name = department.NameLocal;
            AccountingReasonCode = department.AccountingReasonCode;
            TaxpayerNumber = department.JurPerson?.TaxpayerIdNumber;
            Address = new AddressElement(department.Address ?? string.Empty);
            // The stores are copied into a new list, so later changes to the department's
            // collection are not seen here.
            Stores = department.Stores.ToList();
        }

        public Guid Id { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// КПП подразделения.
        /// </summary>
        public string AccountingReasonCode { get; private set; }

        /// <summary>
        /// ИНН юр. лица подразделения.
        /// </summary>
        public string TaxpayerNumber { get; private set; }

        public AddressElement Address { get; private set; }

        public List<Store> Stores { get; private set; }

        public override bool Equals(object obj)
        {
            var other = obj as DepartmentEntityEx;
            return other != null && other.Id == Id;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override string ToString()
        {
            // A null name shows as empty text in lists.
            return Name ?? string.Empty;
        }
    }
}
