/*
 * Header for the strong-spirits declaration. The constructor stores organisation, tax, period,
 * address, contact and signer values, and several getters format them for the printed form instead
 * of returning the raw value. The correction number and year become zero-padded strings, and
 * house, letter and building merge into one address string, computed on every read.
 */
namespace Brarovo.UI.PrintTemplates.Reports
{
    ///<summary>
    /// Шапка формы отчета для крепкого алкоголя
    ///</summary>
    public class StrongAlcoholPrintTemplateHeader
    {
        /// <summary>
        /// Address parts follow the order postcode, region, district, town, street, house,
        /// building, letter. Building precedes letter here, while House prints the letter first.
        /// </summary>
        public StrongAlcoholPrintTemplateHeader(
            string orgName, string inn, string kpp, bool corrective, int correctionNumber, int yearQuarterNumber,
            int reportYear, string postcode, string regionCode, string district, string town, string street, string house,
            string building, string letter, string phoneNumber, string eMail, string leaderName, string accountantName)
        {
            this.orgName = orgName;
            this.inn = inn;
            this.kpp = kpp;
            this.corrective = corrective;
            this.correctionNumber = correctionNumber;
            this.yearQuarterNumber = yearQuarterNumber;
            this.reportYear = reportYear;
            this.postcode = postcode;
            this.regionCode = regionCode;
            this.district = district;
            this.town = town;
            this.street = street;
            this.house = house;
            this.building = building;
            this.letter = letter;
            this.phoneNumber = phoneNumber;
            this.eMail = eMail;
            this.leaderName = leaderName;
            this.accountantName = accountantName;
        }

        private readonly string orgName;
        private readonly string inn;
        private readonly string kpp;
        private readonly bool corrective;
        private readonly int correctionNumber;
        private readonly int yearQuarterNumber;
        private readonly int reportYear;
        private readonly string postcode;
        private readonly string regionCode;
        private readonly string district;
        private readonly string town;
        private readonly string street;
        private readonly string house;
        private readonly string building;
        private readonly string letter;
        private readonly string phoneNumber;
        private readonly string eMail;
        private readonly string leaderName;
        private readonly string accountantName;

        public string OrgName { get { return orgName; } }
        public string Inn { get { return inn; } }
        public string Kpp { get { return kpp; } }
        public bool Corrective { get { return corrective; } }
        /// <summary>
        /// The "00" format pads to two digits: 3 gives "03", 12 gives "12", and 123 keeps all three
        /// digits.
        /// </summary>
        public string CorrectionNumber { get { return correctionNumber.ToString("00"); } }
        /// <summary>
        /// The quarter number is returned as the raw int with no formatting.
        /// </summary>
        public int YearQuarterNumber { get { return yearQuarterNumber; } }
        /// <summary>
        /// Padded to four digits, so 987 prints as "0987"; wider values are not cut.
        /// </summary>
        public string ReportYear { get { return reportYear.ToString("0000"); } }
        public string Postcode { get { return postcode; } }
        public string RegionCode { get { return regionCode; } }
        public string District { get { return district; } }
        public string Town { get { return town; } }
        public string Street { get { return street; } }
        /// <summary>
        /// Example: house "12", letter "B" and building "2" give "12B, 2". An empty or null
        /// building drops the comma part, and a null house or letter formats as empty text.
        /// </summary>
        public string House { get { return string.Format("{0}{1}", house, letter) + (string.IsNullOrEmpty(building) ? string.Empty : ", " + building); } }
        public string PhoneNumber { get { return phoneNumber; } }
        public string EMail { get { return eMail; } }
        public string LeaderName { get { return leaderName; } }
        public string AccountantName { get { return accountantName; } }
    }
}
