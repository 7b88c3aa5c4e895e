/*
 * Holds the details of one licence as serializable properties, with nullable dates for values that
 * may be unset, plus a single shared licence type built once in the static constructor.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml.Serialization;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Plugin.AlcoholDeclaration.Properties;

namespace Brarovo.UI.AlcoholTurnover
{
    [Serializable]
    public class LicenseElement
    {
        public string SeriesAndNumber { get; set; }

        public DateTime? IssueDate { get; set; }

        public DateTime? ExpiryDate { get; set; }

        public string ActivityCode { get; set; }

        public string ActivityType { get; set; }
    }

    public class LicenseType
    {
        /// <summary>
        /// Only the static constructor sets this, so every caller sees the same instance, with code
        /// "06" and the resource text as its type.
        /// </summary>
        public static LicenseType Value { get; private set; }

        static LicenseType()
        {
            Value = new LicenseType
            {
                Code = "06",
                Type = Resources.AlcoholActivityType6
            };
        }

        public string Code { get; private set; }

        public string Type { get; private set; }
    }
}
