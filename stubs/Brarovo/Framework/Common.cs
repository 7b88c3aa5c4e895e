// Stand-in for the host application's common library (Brarovo.Common, .Extensions, .Printing): exceptions, setup flags, helpers.
using System;
using System.Collections.Generic;

namespace Brarovo.Common
{
    public class BrarovoException : Exception
    {
        public BrarovoException(string message) : base(message)
        {
        }
    }

    public class UnsupportedEnumValueException<T> : BrarovoException
    {
        public UnsupportedEnumValueException(string paramName, T value)
            : base($"Неподдерживаемое значение {typeof(T).Name}.{value} параметра {paramName}")
        {
        }
    }

    /// <summary>Installation settings of the host, kept in its data file.</summary>
    public static class CompanySetup
    {
        /// <summary>A single-outlet installation: the legal entity is its one department.</summary>
        public static bool IsRMS => Server.DataStore.Current.IsRMS;

        /// <summary>Requisites of the alcohol declaration come from the legal entity's data.</summary>
        public static bool IsAlcoholDeclarationExStyle => Server.DataStore.Current.IsAlcoholDeclarationExStyle;
    }

    public static class DecimalExtensions
    {
        public static decimal RoundToFiveDigits(this decimal value) => Math.Round(value, 5, MidpointRounding.AwayFromZero);
    }

    public static class DictionaryHelper
    {
        /// <summary>Replaces the target's content with the source's.</summary>
        public static void Set<TKey, TValue>(IDictionary<TKey, TValue> target, IDictionary<TKey, TValue> source)
        {
            target.Clear();
            if (source == null) return;
            foreach (var pair in source)
            {
                target[pair.Key] = pair.Value;
            }
        }
    }
}

namespace Brarovo.Common.Extensions
{
    public static class NullableExtensions
    {
        /// <summary>The value, or the type's default (0, DateTime.MinValue) when there is none.</summary>
        public static T GetValueOrFakeDefault<T>(this T? value) where T : struct => value.GetValueOrDefault();
    }
}

namespace Brarovo.Common.Printing
{
    // Imported by plug-in files that use nothing from it; a namespace needs a type to exist.
    internal static class PrintingNamespace
    {
    }
}
