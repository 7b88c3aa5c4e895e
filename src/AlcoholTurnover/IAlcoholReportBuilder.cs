using System.Collections;
using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.Framework.Common;

namespace Brarovo.UI.AlcoholTurnover
{
    /// <summary>
    /// Построитель данных декларации по документам сервера.
    /// </summary>
    public interface IAlcoholReportBuilder
    {
        /// <summary>
        /// Начальные остатки, которые заменяют остатки сервера при построении.
        /// </summary>
        void SetInitialBalance(Dictionary<AlcoholClassWithDepartmentGroupingSet, Dictionary<User, decimal>> balanceMap);

        /// <summary>
        /// Строит модели по подразделениям юр. лица за период.
        /// </summary>
        IDictionary Build(IAsyncCallHelper<AlcoholReport> callHelper, JurPersonEx jurPersonEx, DateInterval interval, bool isWriteOffToSales);
    }
}
