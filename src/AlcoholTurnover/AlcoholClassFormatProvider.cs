/*
 * Formats AlcoholClass values in composite format strings: GetFormat returns this same object for
 * any type, so each argument reaches Format, where "N" picks the local name, "C" the code, and any
 * other format the class's own ToString.
 */
using System;
using Brarovo.Data;

namespace Brarovo.UI.AlcoholTurnover
{
    public class AlcoholClassFormatProvider : IFormatProvider, ICustomFormatter
    {
        public static readonly AlcoholClassFormatProvider Instance = new AlcoholClassFormatProvider();

        private const string NameFormatString = "N";
        private const string CodeFormatString = "C";

        public object GetFormat(Type type) => this;

        public string Format(string format, object arg, IFormatProvider provider)
        {
            // Null arguments print as empty text, and arguments of other types ignore the format
            // string and use ToString.
            if (arg == null)
                return string.Empty;

            if (!(arg is AlcoholClass alcoholClass))
                return arg.ToString();

            switch (format)
            {
                case NameFormatString:
                    return alcoholClass.NameLocal ?? string.Empty;
                case CodeFormatString:
                    return alcoholClass.Code ?? string.Empty;
                default:
                    return alcoholClass.ToString();
            }
        }
    }
}
