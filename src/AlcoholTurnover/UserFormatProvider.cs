/*
 * Formats User values inside composite format strings. The INN specifier gives the taxpayer number
 * and KPP gives the accounting reason code. GetFormat hands back this object for any type, so
 * Format sees every argument.
 */
using System;
using Brarovo.Data;


namespace Brarovo.UI.AlcoholTurnover
{
    public class UserFormatProvider : IFormatProvider, ICustomFormatter
    {
        public static readonly UserFormatProvider Instance = new UserFormatProvider();

        private const string INNFormatString = "INN";
        private const string KPPFormatString = "KPP";


        public object GetFormat(Type type) => this;

        public string Format(string format, object arg, IFormatProvider provider)
        {
            if (arg == null)
                return string.Empty;

            if (!(arg is User user))
                return arg.ToString();

            // Matching is case-sensitive. Missing codes become an empty string rather than null,
            // and any other specifier falls back to user.ToString().
            switch (format)
            {
                case INNFormatString:
                    return user.TaxpayerIdNumber ?? string.Empty;
                case KPPFormatString:
                    return user.AccountingReasonCode ?? string.Empty;
                default:
                    return user.ToString();
            }
        }

    }
}
