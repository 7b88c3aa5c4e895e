/*
 * Holds the organization data for an alcohol declaration: identifiers, contacts, address parts,
 * chief and accountant names, licenses and a sale type per department. It can be filled from a
 * JurPersonEx, or created empty by the parameterless constructor, which XmlSerializer needs for
 * deserialization. Sale types are kept twice: as a list of entries, which the serializer writes,
 * and as a dictionary marked XmlIgnore. Both constructors fill the two together, but nothing here
 * keeps them in step after that.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Brarovo.Common.Printing;

namespace Brarovo.UI.AlcoholTurnover
{
    [Serializable]
    public class AlcDecOrganizationRequisites
    {
        /// <summary>
        /// A serializable department and sale type pair, because XmlSerializer cannot write the
        /// Dictionary form.
        /// </summary>
        [Serializable]
        public sealed class SaleTypeByDepartmentEntry
        {
            public Guid DepartmentId { get; set; }
            public string SaleType { get; set; }
            /// <summary>
            /// Needed by XmlSerializer, which creates the entry first and then sets its properties.
            /// </summary>
            public SaleTypeByDepartmentEntry()
            {
            }

            public SaleTypeByDepartmentEntry(Guid departmentId, string saleType)
            {
                DepartmentId = departmentId;
                SaleType = saleType;
            }
        }

        private List<LicenseElement> licenses;

        /// <summary>
        /// Creates empty collections so they exist even when the XML has no such elements. After
        /// deserialization the dictionary stays empty, because it is ignored, and only the list is
        /// restored.
        /// </summary>
        public AlcDecOrganizationRequisites()
        {
            licenses = new List<LicenseElement>();
            SaleTypesByDepartmentIdList = new List<SaleTypeByDepartmentEntry>();
            SaleTypesByDepartmentId = new Dictionary<Guid, string>();
        }

        /// <summary>
        /// Reads jurPersonEx.Address for every address field and enumerates Departments, so both
        /// must be non-null. The four address string properties below are not set here and stay
        /// null.
        /// </summary>
        public AlcDecOrganizationRequisites(JurPersonEx jurPersonEx)
        {
            JurPersonId = jurPersonEx.Id;
            OrgName = jurPersonEx.Name;
            Kpp = jurPersonEx.AccountingReasonCode;
            Inn = jurPersonEx.Inn;
            EMail = jurPersonEx.EMail;
            PhoneNumber = jurPersonEx.Phone;
            CountryCode = jurPersonEx.Address.CountryCode;
            Postcode = jurPersonEx.Address.Postcode;
            RegionCode = jurPersonEx.Address.RegionCode;
            District = jurPersonEx.Address.District;
            Town = jurPersonEx.Address.City;
            InhabitedLocality = jurPersonEx.Address.InhabitedLocality;
            Street = jurPersonEx.Address.Street;
            House = jurPersonEx.Address.House;
            Building = jurPersonEx.Address.Building;
            Letter = jurPersonEx.Address.Letter;
            Apartment = jurPersonEx.Address.FlatNumber;
            AccountantFirstName = jurPersonEx.AccountantFirstName;
            AccountantMiddleName = jurPersonEx.AccountantMiddleName;
            AccountantLastName = jurPersonEx.AccountantLastName;
            ChiefFirstName = jurPersonEx.ChiefFirstName;
            ChiefMiddleName = jurPersonEx.ChiefMiddleName;
            ChiefLastName = jurPersonEx.ChiefLastName;
            // A missing license list becomes an empty one, so Licenses is not null after this
            // constructor unless reassigned.
            Licenses = jurPersonEx.Licenses ?? new List<LicenseElement>();
            SaleTypesByDepartmentIdList = new List<SaleTypeByDepartmentEntry>();
            SaleTypesByDepartmentId = new Dictionary<Guid, string>();
            // Every department starts with sale type "1" in both forms. Dictionary.Add throws
            // ArgumentException if two departments share an Id.
            foreach (var department in jurPersonEx.Departments)
            {
                SaleTypesByDepartmentIdList.Add(new SaleTypeByDepartmentEntry(department.Id, "1"));
                SaleTypesByDepartmentId.Add(department.Id, "1");
            }
        }

        public Guid JurPersonId { get; set; }

        public string OrgName { get; set; }

        public string Inn { get; set; }

        public string Kpp { get; set; }

        public string PhoneNumber { get; set; }

        public string EMail { get; set; }

        public string CountryCode { get; set; }

        public string Postcode { get; set; }

        public string RegionCode { get; set; }

        public string District { get; set; }

        public string Town { get; set; }

        public string InhabitedLocality { get; set; }

        public string Street { get; set; }

        public string House { get; set; }

        public string Building { get; set; }

        public string Letter { get; set; }

        public string Apartment { get; set; }

        public List<SaleTypeByDepartmentEntry> SaleTypesByDepartmentIdList { get; set; }
        /// <summary>
        /// Not written to or read from XML, so after deserialization any lookup must be rebuilt
        /// from SaleTypesByDepartmentIdList.
        /// </summary>
        [XmlIgnore]
        public Dictionary<Guid, string> SaleTypesByDepartmentId { get; set; }

        public string ChiefFirstName { get; set; }

        public string ChiefMiddleName { get; set; }

        public string ChiefLastName { get; set; }

        public string AccountantFirstName { get; set; }

        public string AccountantMiddleName { get; set; }

        public string AccountantLastName { get; set; }

        /// <summary>
        /// The setter replaces the whole list, so callers can also set it to null.
        /// </summary>
        public List<LicenseElement> Licenses
        {
            get { return licenses; }
            set { licenses = value; }
        }

        /// <summary>
        /// Not assigned by either constructor; it stays null until a caller sets it.
        /// </summary>
        public string OrgLocationAddressAsString { get; set; }

        public string OrgBusinessAddessAsString { get; set; }

        public string PersonLocationAddressAsString { get; set; }

        public string PersonBusinessAddressAsString { get; set; }

        /// <summary>
        /// Joins last, first and middle names with single spaces. A null part becomes empty, so a
        /// missing middle name leaves a trailing space, as in "Last First ".
        /// </summary>
        public string GetChiefFullName()
        {
            return $"{ChiefLastName} {ChiefFirstName} {ChiefMiddleName}";
        }

        public string GetAccountantFullName()
        {
            return $"{AccountantLastName} {AccountantFirstName} {AccountantMiddleName}";
        }
    }
}
