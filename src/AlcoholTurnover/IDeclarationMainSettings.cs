using Brarovo.Data;

namespace Brarovo.UI.AlcoholTurnover
{
    /// <summary>
    /// Основные настройки декларации: версия, период и юрлицо
    /// </summary>
    public interface IDeclarationMainSettings
    {
        IAlcoholDeclarationCreator Creator { get; }

        YearQuarter YearQuarterValue { get; }

        DateInterval Interval { get; }

        int Year { get; }

        JurPersonEx JurPerson { get; }

        bool IsWriteOffToSales { get; }
    }
}
