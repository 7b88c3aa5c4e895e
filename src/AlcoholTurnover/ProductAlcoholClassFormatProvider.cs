/*
 * Formats Product values inside composite format strings such as string.Format(provider,
 * "{0:NAME}", product). GetFormat returns this object for every requested type, so Format receives
 * each argument with its specifier. It writes a product followed by its alcohol class local name,
 * or the class code alone.
 */
using System;
using Brarovo.Data;

namespace Brarovo.UI.AlcoholTurnover
{
    public class ProductAlcoholClassFormatProvider : IFormatProvider, ICustomFormatter
    {
        public static readonly ProductAlcoholClassFormatProvider Instance = new ProductAlcoholClassFormatProvider();


        private const string CodeFormatString = "CODE";
        private const string NameFormatString = "NAME";

        
        public object GetFormat(Type type) => this;

        public string Format(string format, object arg, IFormatProvider provider)
        {
            if (arg == null)
                return string.Empty;

            if (!(arg is Product product))
                return arg.ToString();

            // Specifiers match case-sensitively. "name" or no specifier falls to the default and
            // yields product.ToString() alone.
            switch (format)
            {
                case NameFormatString:
                    return string.Format("{0}, {1}", product, product.AlcoholClass.NameLocal);
                case CodeFormatString:
                    return product.AlcoholClass.Code;
                default:
                    return product.ToString();
            }
        }
    }
}
