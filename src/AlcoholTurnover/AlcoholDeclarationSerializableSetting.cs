/*
 * Holds declaration settings in a form that XML serialization can write and read. Live objects are
 * stored as codes, strings and ids, and computed properties rebuild them on read. The copying
 * constructor accepts any IDeclarationMainSettings, while the creator object itself is kept only
 * in memory. The quarter is looked up from its export code, the interval is parsed from the stored
 * text, and the legal person is reloaded by id. Equality covers only the stored fields.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Plugin.AlcoholDeclaration;

namespace Brarovo.UI.AlcoholTurnover
{
    public class AlcoholDeclarationSerializableSetting : IDeclarationMainSettings
    {
        public AlcoholDeclarationSerializableSetting()
        {

        }

        public AlcoholDeclarationSerializableSetting(IDeclarationMainSettings settings)
        {
            Creator = settings.Creator;
            // Only creators derived from AlcoholDeclarationCreatorBase supply a type and code; for
            // any other creator AlcohoType stays null and Code stays 0.
            var creator = settings.Creator as AlcoholDeclarationCreatorBase;
            if (creator != null)
            {
                // The alcohol type text is stored only for the Beer_v12 and Strong_v11 versions.
                if (creator.Version == AlcoholDeclarationVersion.Beer_v12 || creator.Version == AlcoholDeclarationVersion.Strong_v11)
                {
                    AlcohoType = AlcoholDeclarationVersionDataProvider.GetOldVersionFullName(creator.AlcoholType);
                }

                Code = AlcoholDeclarationVersionDataProvider.GetCode(creator.Version);
            }

            if (settings.YearQuarterValue != null)
            {
                YearQuarterCode = settings.YearQuarterValue.XmlExportCode;
            }

            if (settings.Interval != null)
            {
                // The "s" format writes the sortable pattern yyyy-MM-ddTHH:mm:ss, which
                // DateTime.TryParse in GetDateInterval reads back; a missing end of the interval
                // stays null.
                DateFromStr = settings.Interval.From?.ToString("s");
                DateToStr = settings.Interval.To?.ToString("s");
            }

            Year = settings.Year;
            IsWriteOffToSales = settings.IsWriteOffToSales;

            // With no legal person, JurPersonId keeps its default value.
            if (settings.JurPerson != null)
            {
                JurPersonId = settings.JurPerson.Id;
            }
        }

        [XmlIgnore]
        public IAlcoholDeclarationCreator Creator { get; set; }

        [XmlElement]
        public string AlcohoType { get; set; }

        [XmlElement]
        public int Code { get; set; }

        [XmlIgnore]
        public YearQuarter YearQuarterValue
        {
            // Returns null when no known quarter has the stored code.
            get { return YearQuarter.Values.FirstOrDefault(quarter => quarter.XmlExportCode == YearQuarterCode); }
            set { YearQuarterCode = value?.XmlExportCode; }
        }

        [XmlElement]
        public string YearQuarterCode { get; set; }

        [XmlIgnore]
        public DateInterval Interval => GetDateInterval();

        [XmlElement]
        public string DateFromStr { get; set; }

        [XmlElement]
        public string DateToStr { get; set; }

        public int Year { get; set; }

        [XmlIgnore]
        public JurPersonEx JurPerson => GetJurPerson();

        [XmlElement]
        public Guid JurPersonId { get; set; }

        [XmlElement]
        public bool IsWriteOffToSales { get; set; }

        private DateInterval GetDateInterval()
        {
            DateTime? from = null;
            DateTime? to = null;

            DateTime tempDate;
            // An empty or unparsable string leaves that end of the interval null rather than
            // failing.
            if (!DateFromStr.IsNullOrEmpty() && DateTime.TryParse(DateFromStr, out tempDate))
            {
                from = tempDate;
            }

            if (!DateToStr.IsNullOrEmpty() && DateTime.TryParse(DateToStr, out tempDate))
            {
                to = tempDate;
            }

            return new DateInterval(from, to);
        }

        private JurPersonEx GetJurPerson()
        {
            // Each read of JurPerson creates and loads a new data loader, then picks the person
            // whose Id equals JurPersonId, or null when none matches.
            var loader = new AlcoholDataLoader();
            loader.Load();
            return loader.JurPersons.FirstOrDefault(jp => jp.Id == JurPersonId);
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

            var other = obj as AlcoholDeclarationSerializableSetting;
            if (other == null)
            {
                return false;
            }

            return Equals(other);
        }

        public bool Equals(AlcoholDeclarationSerializableSetting other)
        {
            // Creator is left out of the comparison because it is not stored.
            return  AlcohoType == other.AlcohoType
                 && Code == other.Code
                 && YearQuarterCode == other.YearQuarterCode 
                 && DateFromStr == other.DateFromStr
                 && DateToStr == other.DateToStr
                 && Year == other.Year
                 && JurPersonId == other.JurPersonId
                 && IsWriteOffToSales == other.IsWriteOffToSales;
        }

        public override int GetHashCode()
        {
            // The string fields are concatenated and hashed as one value, and a null string adds
            // nothing to the concatenation.
            return (Code.ToString() + AlcohoType + YearQuarterCode + DateFromStr + DateToStr).GetHashCode()
                   ^ Year.GetHashCode()
                   ^ JurPersonId.GetHashCode()
                   ^ IsWriteOffToSales.GetHashCode();
        }
    }
}
