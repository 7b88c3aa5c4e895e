/*
 * Immutable licence row for the declaration's licence list; the private setters are used only by
 * the constructor.
 */
using System;

namespace Brarovo.UI.PrintTemplates.Reports
{
    public class LicensePrintTemplateItem
    {
        /// <summary>
        /// The activity type is the last argument but the first property, so positional callers
        /// must follow this signature.
        /// </summary>
        public LicensePrintTemplateItem(string seriesAndNumber, DateTime? issueDate,
            DateTime? expiryDate, string licenseActivityType)
        {
            SeriesAndNumber = seriesAndNumber;
            IssueDate = issueDate;
            ExpiryDate = expiryDate;
            LicenseActivityType = licenseActivityType;
        }

        public string LicenseActivityType { get; private set; }

        public string SeriesAndNumber { get; private set; }

        public DateTime? IssueDate { get; private set; }

        public DateTime? ExpiryDate { get; private set; }
    }
}
