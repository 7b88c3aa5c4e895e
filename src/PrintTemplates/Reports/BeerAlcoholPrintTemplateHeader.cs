/*
 * Immutable header for the beer declaration holding the signers, tax identifiers, correction flag
 * and number, reporting quarter and year, contacts, and the organisation and person addresses. All
 * values are set once in the constructor and read by the report through properties.
 */
namespace Brarovo.UI.PrintTemplates.Reports
{
    public class BeerAlcoholPrintTemplateHeader
    {
        /// <summary>
        /// eMail is taken after phoneNumber but assigned last, and since most parameters are
        /// strings, argument order must match this signature exactly. Unlike the strong-spirits
        /// header, the correction number and year stay plain ints with no zero padding.
        /// </summary>
        public BeerAlcoholPrintTemplateHeader(
            string leaderName, string accountantName, string inn, string kpp, bool corrective,
            int correctionNumber, int yearQuarterNumber, int reportYear, string orgName, string phoneNumber, string eMail,
            string orgLocationAddress, string orgBusinessAddress, string personLocationAddress, string personBusinessAddress)
        {
            LeaderName = leaderName;
            AccountantName = accountantName;
            Inn = inn;
            Kpp = kpp;
            Corrective = corrective;
            CorrectionNumber = correctionNumber;
            YearQuarterNumber = yearQuarterNumber;
            ReportYear = reportYear;
            OrgName = orgName;
            PhoneNumber = phoneNumber;
            OrgLocationAddress = orgLocationAddress;
            OrgBusinessAddress = orgBusinessAddress;
            PersonLocationAddress = personLocationAddress;
            PersonBusinessAddress = personBusinessAddress;
            EMail = eMail;
        }

        public string LeaderName { get; }
        public string AccountantName { get; }
        public string Inn { get; }
        public string Kpp { get; }
        public bool Corrective { get; }
        public int CorrectionNumber { get; }
        public int YearQuarterNumber { get; }
        public int ReportYear { get; }
        public string OrgName { get; }
        public string PhoneNumber { get; }
        public string EMail { get; }
        public string OrgLocationAddress { get; }
        public string OrgBusinessAddress { get; }
        public string PersonLocationAddress { get; }
        public string PersonBusinessAddress { get; }
    }
}
