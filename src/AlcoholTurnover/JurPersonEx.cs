/*
 * Snapshot of a legal entity built from JurPersonEntity: its requisites, chief and accountant
 * names, licenses, departments as DepartmentEntityEx and all their stores. A store-to-department
 * map built in the constructor backs GetDepartment and the three Filter overloads. The overloads
 * keep only report rows whose store belongs to one of this entity's departments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.UI.AlcoholTurnover
{
    /// <summary>
    /// Юр. лицо с реквизитами, лицензиями, подразделениями и их складами.
    /// </summary>
    public class JurPersonEx
    {
        /// <summary>
        /// Keyed by store Id, filled once in the constructor and never changed afterwards.
        /// </summary>
        private readonly Dictionary<Guid, DepartmentEntityEx> departmentsByStoreId;

        public JurPersonEx(JurPersonEntity jurPerson)
        {
            // jurPerson must not be null. Text requisites are copied as they are and may be null,
            // while the address is parsed from an empty string when none is set.
            Id = jurPerson.Id;
            Name = jurPerson.NameLocal;
            Inn = jurPerson.TaxpayerIdNumber;
            AccountingReasonCode = jurPerson.AccountingReasonCode;
            EMail = jurPerson.Email;
            Phone = jurPerson.Phone;
            Address = new AddressElement(jurPerson.Address ?? string.Empty);
            ChiefFirstName = jurPerson.ChiefFirstName;
            ChiefMiddleName = jurPerson.ChiefMiddleName;
            ChiefLastName = jurPerson.ChiefLastName;
            AccountantFirstName = jurPerson.AccountantFirstName;
            AccountantMiddleName = jurPerson.AccountantMiddleName;
            AccountantLastName = jurPerson.AccountantLastName;
            // Every license gets the same activity code and type from LicenseType.Value; only the
            // series, number and dates come from the license itself.
            Licenses = jurPerson.Licenses.Select(license => new LicenseElement
            {
                SeriesAndNumber = license.SeriesAndNumber,
                IssueDate = license.IssueDate,
                ExpiryDate = license.ExpiryDate,
                ActivityCode = LicenseType.Value.Code,
                ActivityType = LicenseType.Value.Type
            }).ToList();

            // Departments are materialized once, so Departments, Stores and the map all refer to
            // the same DepartmentEntityEx objects.
            var departments = jurPerson.Departments.Select(department => new DepartmentEntityEx(department)).ToList();
            Departments = departments;
            Stores = departments.SelectMany(department => department.Stores).ToList();
            // ToDictionary throws if a store Id appears under two departments, so a store may
            // belong to only one department of the entity.
            departmentsByStoreId = departments.SelectMany(department => department.Stores, (department, store) => new { department, store })
                .ToDictionary(pair => pair.store.Id, pair => pair.department);
        }

        public Guid Id { get; private set; }

        public string Name { get; private set; }

        public string Inn { get; private set; }

        /// <summary>
        /// КПП юр. лица.
        /// </summary>
        public string AccountingReasonCode { get; private set; }

        public string EMail { get; private set; }

        public string Phone { get; private set; }

        public AddressElement Address { get; private set; }

        public string ChiefFirstName { get; private set; }

        public string ChiefMiddleName { get; private set; }

        public string ChiefLastName { get; private set; }

        public string AccountantFirstName { get; private set; }

        public string AccountantMiddleName { get; private set; }

        public string AccountantLastName { get; private set; }

        /// <summary>
        /// Any one non-empty part of the name is enough, and all three parts empty or null gives
        /// false.
        /// </summary>
        public bool HasChief => !string.IsNullOrEmpty(ChiefLastName) || !string.IsNullOrEmpty(ChiefFirstName) || !string.IsNullOrEmpty(ChiefMiddleName);

        public bool HasAccountant => !string.IsNullOrEmpty(AccountantLastName) || !string.IsNullOrEmpty(AccountantFirstName) || !string.IsNullOrEmpty(AccountantMiddleName);

        public List<LicenseElement> Licenses { get; private set; }

        public IEnumerable<DepartmentEntityEx> Departments { get; private set; }

        /// <summary>
        /// Все склады подразделений юр. лица.
        /// </summary>
        public List<Store> Stores { get; private set; }

        /// <summary>
        /// Подразделение, которому принадлежит склад, или null.
        /// </summary>
        public DepartmentEntityEx GetDepartment(Guid storeId)
        {
            DepartmentEntityEx department;
            // Unknown ids, including stores of other legal entities, give null rather than an
            // exception.
            return departmentsByStoreId.TryGetValue(storeId, out department) ? department : null;
        }

        /// <summary>
        /// Оставляет строки отчёта по складам этого юр. лица.
        /// </summary>
        public IList<AlcoholTurnoverReportItem> Filter(IEnumerable<AlcoholTurnoverReportItem> items)
        {
            // The result is a new list in the original order, and rows with a null store are
            // dropped.
            return items.Where(item => IsOwnStore(item.Store)).ToList();
        }

        public IList<AlcoholIncomeReportItem> Filter(IEnumerable<AlcoholIncomeReportItem> items)
        {
            return items.Where(item => IsOwnStore(item.Store)).ToList();
        }

        public IList<AlcoholReturnReportItem> Filter(IEnumerable<AlcoholReturnReportItem> items)
        {
            return items.Where(item => IsOwnStore(item.Store)).ToList();
        }

        /// <summary>
        /// Membership depends on the store Id alone, not on which store object is passed.
        /// </summary>
        private bool IsOwnStore(Store store)
        {
            return store != null && departmentsByStoreId.ContainsKey(store.Id);
        }

        public override string ToString()
        {
            return Name ?? string.Empty;
        }
    }
}
