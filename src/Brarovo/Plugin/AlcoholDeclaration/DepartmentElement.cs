/*
 * Carries one department's name, reason code, taxpayer number and address for declaration output.
 * It can be built from a department entity or from the whole organisation's requisites. Equals and
 * GetHashCode both use only Id, so two instances built from different sources count as the same
 * department in sets and dictionary keys whenever their Ids match.
 */
using System;
using Brarovo.UI.AlcoholTurnover;

namespace Brarovo.Plugin.AlcoholDeclaration
{
    /// <summary>
    /// Подразделение в выгрузке и печати декларации: наименование, КПП, ИНН и адрес. Равенство по Id.
    /// </summary>
    public class DepartmentElement
    {
        public DepartmentElement(DepartmentEntityEx department)
        {
            Id = department.Id;
            Name = department.Name;
            AccountingReasonCode = department.AccountingReasonCode;
            TaxpayerNumber = department.TaxpayerNumber;
            Address = department.Address;
        }

        /// <summary>
        /// Вся организация как одно подразделение (по реквизитам экспортера).
        /// </summary>
        public DepartmentElement(AlcDecOrganizationRequisites requisites)
        {
            // The legal person's Id becomes the department Id, so this element equals any other
            // element that carries that Id.
            Id = requisites.JurPersonId;
            Name = requisites.OrgName;
            AccountingReasonCode = requisites.Kpp;
            TaxpayerNumber = requisites.Inn;
            // Joins the parts with commas in a fixed order: country, postcode, region, district,
            // town, locality, street, house, building, letter, apartment. An empty country falls
            // back to CountryCodeRus. A null part becomes an empty slot, leaving two commas side
            // by side.
            Address = new AddressElement(string.Join(",",
                string.IsNullOrEmpty(requisites.CountryCode) ? AddressElement.CountryCodeRus.ToString() : requisites.CountryCode,
                requisites.Postcode, requisites.RegionCode, requisites.District, requisites.Town, requisites.InhabitedLocality,
                requisites.Street, requisites.House, requisites.Building, requisites.Letter, requisites.Apartment));
        }

        public Guid Id { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// КПП.
        /// </summary>
        public string AccountingReasonCode { get; private set; }

        /// <summary>
        /// ИНН.
        /// </summary>
        public string TaxpayerNumber { get; private set; }

        public AddressElement Address { get; private set; }

        public override bool Equals(object obj)
        {
            var other = obj as DepartmentElement;
            // Any object that is not a DepartmentElement, including null, is unequal.
            return other != null && other.Id == Id;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override string ToString()
        {
            // A null name shows as empty text.
            return Name ?? string.Empty;
        }
    }
}
