// Stand-in for the host application's database: reads the entities, stock postings and EGAIS data of one XML file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Brarovo.Data;

namespace Brarovo.Server
{
    /// <summary>A dated stock posting; Quantity in pieces, positive = incoming (debit), negative = outgoing (credit).</summary>
    public class Posting
    {
        public DateTime Date { get; set; }
        public Store Store { get; set; }
        public Product Product { get; set; }
        public User Producer { get; set; }
        public User Counteragent { get; set; }
        public TransactionType Type { get; set; }
        public decimal Quantity { get; set; }
        public string TransportInvoiceNumber { get; set; }
        public string CustomsDeclarationNumber { get; set; }

        /// <summary>Volume moved, in decalitres.</summary>
        public decimal Decalitres => Math.Abs(Quantity) * Product.Volume / 10m;
    }

    /// <summary>The data file: BRAROVO_DATA, else data.xml next to this assembly. Read again when another path is set or the file changes, as a live server's data does.</summary>
    public class DataStore
    {
        private static DataStore current;

        public static DataStore Current
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("BRAROVO_DATA");
                if (string.IsNullOrEmpty(path))
                {
                    // CodeBase, not Location: a shadow-copying test runner moves the assembly away from the file.
                    var assemblyPath = new Uri(typeof(DataStore).Assembly.CodeBase).LocalPath;
                    path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(assemblyPath) ?? ".", "data.xml");
                }
                path = System.IO.Path.GetFullPath(path);
                if (current == null || current.Path != path || current.Written != File.GetLastWriteTimeUtc(path))
                {
                    current = new DataStore(path);
                }
                return current;
            }
        }

        public string Path { get; }
        private DateTime Written { get; }
        public List<Entity> Entities { get; } = new List<Entity>();
        public List<Posting> Postings { get; } = new List<Posting>();
        public List<EgaisOrganizationEntity> EgaisOrganizations { get; } = new List<EgaisOrganizationEntity>();
        public List<EgaisShopWriteoffAct> ShopWriteoffActs { get; } = new List<EgaisShopWriteoffAct>();

        /// <summary>The host's setup flags (element setup): a single-outlet installation; declaration requisites from the legal entity.</summary>
        public bool IsRMS { get; }
        public bool IsAlcoholDeclarationExStyle { get; }

        private DataStore(string path)
        {
            Path = path;
            Written = File.GetLastWriteTimeUtc(path);
            var root = XDocument.Load(path).Root;
            IsRMS = (bool?)root.Element("setup")?.Attribute("rms") ?? false;
            IsAlcoholDeclarationExStyle = (bool?)root.Element("setup")?.Attribute("alcoholDeclarationExStyle") ?? false;

            foreach (var e in root.Elements("jurPerson"))
            {
                var chief = Names(e, "chief");
                var accountant = Names(e, "accountant");
                var jurPerson = Add(new JurPersonEntity
                {
                    Id = Id(e), NameLocal = Str(e, "name"), TaxpayerIdNumber = Str(e, "inn"), AccountingReasonCode = Str(e, "kpp"),
                    Email = Str(e, "email"), Phone = Str(e, "phone"), Address = Str(e, "address"),
                    ChiefLastName = chief[0], ChiefFirstName = chief[1], ChiefMiddleName = chief[2],
                    AccountantLastName = accountant[0], AccountantFirstName = accountant[1], AccountantMiddleName = accountant[2],
                    Licenses = e.Elements("license").Select(l => new AlcoholLicense
                    {
                        SeriesAndNumber = Str(l, "number"), IssueDate = Date(l, "issued"), ExpiryDate = Date(l, "expires")
                    }).ToList()
                });
                foreach (var d in e.Elements("department"))
                {
                    var department = Add(new DepartmentEntity
                    {
                        Id = Id(d), NameLocal = Str(d, "name"), AccountingReasonCode = Str(d, "kpp"), Address = Str(d, "address"), JurPerson = jurPerson
                    });
                    jurPerson.Departments.Add(department);
                    foreach (var s in d.Elements("store"))
                    {
                        department.Stores.Add(Add(new Store { Id = Id(s), NameLocal = Str(s, "name") }));
                    }
                }
            }

            foreach (var e in root.Elements("user"))
            {
                var type = Str(e, "type");
                Add(new User
                {
                    Id = Id(e), NameLocal = Str(e, "name"), CompanyOrName = Str(e, "company") ?? Str(e, "name"),
                    TaxpayerIdNumber = Str(e, "inn"), AccountingReasonCode = Str(e, "kpp"),
                    SupplierType = type == null ? (SupplierType?)null : (SupplierType)Enum.Parse(typeof(SupplierType), type),
                    RepresentsStore = (bool?)e.Attribute("ownStore") ?? false,
                    PassportSeriesNumber = Str(e, "license"), PassportIssueDate = Date(e, "licenseIssued"),
                    PassportValidTillDate = Date(e, "licenseExpires"), PassportIssuer = Str(e, "licenseIssuer"),
                    LicenseActivityType = Str(e, "activity")
                });
            }

            foreach (var g in root.Elements("classGroup"))
            {
                var group = Add(new AlcoholClassGroup { Id = Id(g), Type = AlcoholType.Parse(Str(g, "type")) });
                foreach (var c in g.Elements("alcoholClass"))
                {
                    Add(new AlcoholClass { Id = Id(c), Code = Str(c, "code"), NameLocal = Str(c, "name"), AlcoholClassGroup = group });
                }
            }

            foreach (var e in root.Elements("product"))
            {
                Add(new Product
                {
                    Id = Id(e), NameLocal = Str(e, "name"), AlcoholClass = Find<AlcoholClass>(Str(e, "class")),
                    Volume = Dec(e, "volume"),
                    Producers = (Str(e, "producers") ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(Find<User>).ToList()
                });
            }

            foreach (var e in root.Elements("posting"))
            {
                Postings.Add(new Posting
                {
                    Date = Date(e, "date").Value, Store = Find<Store>(Str(e, "store")), Product = Find<Product>(Str(e, "product")),
                    Producer = Find<User>(Str(e, "producer")), Counteragent = Find<User>(Str(e, "counteragent")),
                    Type = (TransactionType)Enum.Parse(typeof(TransactionType), Str(e, "type")), Quantity = Dec(e, "qty"),
                    TransportInvoiceNumber = Str(e, "ttn"), CustomsDeclarationNumber = Str(e, "gtd")
                });
            }

            foreach (var e in root.Elements("egaisOrganization"))
            {
                var fsRarId = Str(e, "fsrarId");
                EgaisOrganizations.Add(new EgaisOrganizationEntity
                {
                    ClientRegId = fsRarId,
                    OrgInfoV2 = new EgaisOrganizationInfo
                    {
                        ClientRegId = fsRarId, ShortName = Str(e, "shortName"), Inn = Str(e, "inn"), Kpp = Str(e, "kpp"),
                        Address = new EgaisAddress { Description = Str(e, "address") }
                    }
                });
            }

            var egaisProducts = root.Elements("egaisProduct").Select(e => new EgaisProductInfo
            {
                AlcCode = Str(e, "alcCode"), FullName = Str(e, "name"), ProductVCode = Str(e, "vcode"),
                Capacity = e.Attribute("capacity") == null ? (decimal?)null : Dec(e, "capacity")
            }).ToDictionary(p => p.AlcCode);

            foreach (var e in root.Elements("writeoffAct"))
            {
                var act = Add(new EgaisShopWriteoffAct { Id = Id(e), FsRarId = Str(e, "fsrarId"), Number = Str(e, "number"), Date = Date(e, "date").Value });
                act.Lines.AddRange(e.Elements("line").Select(l => new EgaisShopWriteoffActLine { EgaisProduct = egaisProducts[Str(l, "alcCode")], Quantity = Dec(l, "qty") }));
                ShopWriteoffActs.Add(act);
            }
        }

        private T Add<T>(T entity) where T : Entity
        {
            Entities.Add(entity);
            return entity;
        }

        private T Find<T>(string id) where T : Entity =>
            id == null ? null : Entities.OfType<T>().SingleOrDefault(e => e.Id == Guid.Parse(id))
                                ?? throw new InvalidDataException($"{Path}: нет {typeof(T).Name} с id {id}");

        private static string Str(XElement e, string name) => (string)e.Attribute(name);

        private static Guid Id(XElement e) => Guid.Parse(Str(e, "id"));

        private static decimal Dec(XElement e, string name) => decimal.Parse(Str(e, name), CultureInfo.InvariantCulture);

        private static DateTime? Date(XElement e, string name) =>
            Str(e, name) == null ? (DateTime?)null : DateTime.Parse(Str(e, name), CultureInfo.InvariantCulture);

        /// <summary>"Last First Middle" split into three parts (missing parts empty).</summary>
        private static string[] Names(XElement e, string name) =>
            ((Str(e, name) ?? "") + "  ").Split(' ').Take(3).ToArray();
    }
}
