/*
 * Holds one declaration's turnover, income and return record collections, each starting as an
 * empty list. GetModel lets code working through IModelAdapter retrieve this object by casting it.
 */
using System.Collections.Generic;
using Brarovo.Framework.Common;

namespace Brarovo.UI.AlcoholTurnover
{
    public class AlcoholDeclarationModel : IModelAdapter
    {
        public ICollection<AlcoholTurnoverItem> TurnoverRecords { get; set; } = new List<AlcoholTurnoverItem>();

        public ICollection<AlcoholIncomeItem> IncomeRecords { get; set; } = new List<AlcoholIncomeItem>();

        public ICollection<AlcoholReturnItem> ReturnRecords { get; set; } = new List<AlcoholReturnItem>();
        
        public AlcoholDeclarationModel() { }

        /// <summary>
        /// Set is applied to the lists created by the property initializers.
        /// </summary>
        public AlcoholDeclarationModel(IEnumerable<AlcoholTurnoverItem> turnoverRecords, IEnumerable<AlcoholIncomeItem> incomeRecords, IEnumerable<AlcoholReturnItem> returnRecords)
        {
            TurnoverRecords.Set(turnoverRecords);
            IncomeRecords.Set(incomeRecords);
            ReturnRecords.Set(returnRecords);
        }

        /// <summary>
        /// The as cast returns null when this object is not a T.
        /// </summary>
        public T GetModel<T>() where T : class
        {
            return this as T;
        }
    }
}
