// Stand-in for the host application's entities (Brarovo.Data), filled from the stand-in data file by EntityManager.
using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>Base of the stand-in entities: equal by type and Id, hash from Id (stable across runs).</summary>
    public abstract class Entity
    {
        public Guid Id { get; set; }

        public override bool Equals(object obj) => obj != null && obj.GetType() == GetType() && ((Entity)obj).Id == Id;

        public override int GetHashCode() => Id.GetHashCode();
    }

    public enum SupplierType
    {
        PRODUCER,
        IMPORTER,
        SUPPLIER
    }

    /// <summary>A counteragent: producer, importer, supplier, buyer or one of the company's own stores.</summary>
    public class User : Entity, IComparable, IComparable<User>
    {
        public string NameLocal { get; set; }
        public string CompanyOrName { get; set; }
        public string TaxpayerIdNumber { get; set; }
        public string AccountingReasonCode { get; set; }
        public SupplierType? SupplierType { get; set; }
        public bool RepresentsStore { get; set; }
        public string PassportSeriesNumber { get; set; }
        public DateTime? PassportIssueDate { get; set; }
        public DateTime? PassportValidTillDate { get; set; }
        public string PassportIssuer { get; set; }
        public string LicenseActivityType { get; set; }

        public int CompareTo(User other)
        {
            if (other == null) return 1;
            var result = string.Compare(NameLocal, other.NameLocal, StringComparison.CurrentCulture);
            return result != 0 ? result : Id.CompareTo(other.Id);
        }

        public int CompareTo(object obj) => CompareTo(obj as User);

        public override string ToString() => NameLocal ?? string.Empty;
    }

    /// <summary>Kind of alcohol a declaration covers; fixed instances compared by reference.</summary>
    public sealed class AlcoholType
    {
        public static readonly AlcoholType STRONG = new AlcoholType("STRONG", "Алкогольная продукция");
        public static readonly AlcoholType BEER = new AlcoholType("BEER", "Пиво и пивные напитки");

        private AlcoholType(string name, string fullName)
        {
            Name = name;
            FullName = fullName;
        }

        public string Name { get; }
        public string FullName { get; }

        public static AlcoholType Parse(string name) =>
            name == STRONG.Name ? STRONG : name == BEER.Name ? BEER : throw new ArgumentException("Неизвестный вид алкоголя: " + name);

        public override string ToString() => FullName;
    }

    public class AlcoholClassGroup : Entity
    {
        public AlcoholType Type { get; set; }
    }

    /// <summary>Alcohol product kind with its declaration code.</summary>
    public class AlcoholClass : Entity
    {
        public string Code { get; set; }
        public string NameLocal { get; set; }
        public AlcoholClassGroup AlcoholClassGroup { get; set; }

        public override string ToString() => NameLocal ?? string.Empty;
    }

    public class Product : Entity
    {
        public string NameLocal { get; set; }
        public AlcoholClass AlcoholClass { get; set; }
        /// <summary>Producers and importers registered for the product.</summary>
        public List<User> Producers { get; set; } = new List<User>();
        /// <summary>Volume of one unit in litres (the server turns quantities into decalitres with it).</summary>
        public decimal Volume { get; set; }

        public override string ToString() => NameLocal ?? string.Empty;
    }

    public class Store : Entity
    {
        public string NameLocal { get; set; }

        public override string ToString() => NameLocal ?? string.Empty;
    }

    /// <summary>An outlet (separate subdivision) of a legal entity, with its stores.</summary>
    public class DepartmentEntity : Entity
    {
        public string NameLocal { get; set; }
        public string AccountingReasonCode { get; set; }
        /// <summary>Address as "643, postcode, region, district, city, locality, street, house, building, letter, flat".</summary>
        public string Address { get; set; }
        public JurPersonEntity JurPerson { get; set; }
        public List<Store> Stores { get; set; } = new List<Store>();

        public override string ToString() => NameLocal ?? string.Empty;
    }

    public class AlcoholLicense
    {
        public string SeriesAndNumber { get; set; }
        public DateTime? IssueDate { get; set; }
        public DateTime? ExpiryDate { get; set; }
    }

    /// <summary>A legal entity of the company with its requisites, licences and departments.</summary>
    public class JurPersonEntity : Entity
    {
        public string NameLocal { get; set; }
        public string TaxpayerIdNumber { get; set; }
        public string AccountingReasonCode { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        /// <summary>Address in the same comma-separated form as DepartmentEntity.Address.</summary>
        public string Address { get; set; }
        public string ChiefFirstName { get; set; }
        public string ChiefMiddleName { get; set; }
        public string ChiefLastName { get; set; }
        public string AccountantFirstName { get; set; }
        public string AccountantMiddleName { get; set; }
        public string AccountantLastName { get; set; }
        public List<AlcoholLicense> Licenses { get; set; } = new List<AlcoholLicense>();
        public List<DepartmentEntity> Departments { get; set; } = new List<DepartmentEntity>();

        public override string ToString() => NameLocal ?? string.Empty;
    }

    public enum TransactionType
    {
        INVOICE,
        INCOMING_RETURNED_INVOICE,
        INCOMING_RETURNED_INVOICE_RETURN_GOOD,
        INCOMING_RETURNED_INVOICE_REVENUE,
        SESSION_WRITEOFF,
        OUTGOING_INVOICE,
        RETURNED_INVOICE,
        RETURNED_INVOICE_COST_AFFECTED,
        SALES_RETURN_WRITEOFF,
        WRITEOFF,
        TRANSFORMATION,
        INVENTORY_CORRECTION,
        PRODUCTION,
        DISASSEMBLE
    }

    public class DateInterval
    {
        public DateInterval(DateTime? from, DateTime? to)
        {
            From = from;
            To = to;
        }

        public DateTime? From { get; }
        public DateTime? To { get; }
    }

    /// <summary>A date as the server takes it.</summary>
    public class DateInfo
    {
        public DateInfo(DateTime date)
        {
            Date = date;
        }

        public DateTime Date { get; }
    }

    /// <summary>EGAIS participant (FSRAR id) as the EGAIS entities service gives it.</summary>
    public class EgaisOrganizationEntity
    {
        public string ClientRegId { get; set; }
        public EgaisOrganizationInfo OrgInfoV2 { get; set; }

        public override bool Equals(object obj) => obj is EgaisOrganizationEntity other && other.ClientRegId == ClientRegId;
        public override int GetHashCode() => ClientRegId == null ? 0 : ClientRegId.GetHashCode();
        public override string ToString() => OrgInfoV2?.ShortName ?? ClientRegId;
    }

    public class EgaisOrganizationInfo
    {
        public string ClientRegId { get; set; }
        public string ShortName { get; set; }
        public string Inn { get; set; }
        public string Kpp { get; set; }
        public EgaisAddress Address { get; set; }

        public override string ToString() => ShortName ?? ClientRegId;
    }

    public class EgaisAddress
    {
        public string Description { get; set; }

        public override string ToString() => Description ?? string.Empty;
    }

    /// <summary>EGAIS product: AlcCode is the 19-digit EGAIS code, ProductVCode the product kind code.</summary>
    public class EgaisProductInfo
    {
        public string AlcCode { get; set; }
        public string FullName { get; set; }
        public string ProductVCode { get; set; }
        /// <summary>Capacity in litres; null for draught.</summary>
        public decimal? Capacity { get; set; }

        public override bool Equals(object obj) => obj is EgaisProductInfo other && other.AlcCode == AlcCode;
        public override int GetHashCode() => AlcCode == null ? 0 : AlcCode.GetHashCode();
        public override string ToString() => FullName ?? AlcCode;
    }

    /// <summary>An EGAIS shop write-off act (ActWriteOffShop) with its lines.</summary>
    public class EgaisShopWriteoffAct : Entity
    {
        public string FsRarId { get; set; }
        public string Number { get; set; }
        public DateTime Date { get; set; }
        public List<EgaisShopWriteoffActLine> Lines { get; set; } = new List<EgaisShopWriteoffActLine>();

        public override string ToString() => $"№ {Number} от {Date:d}";
    }

    public class EgaisShopWriteoffActLine
    {
        public EgaisProductInfo EgaisProduct { get; set; }
        public decimal Quantity { get; set; }
    }
}
