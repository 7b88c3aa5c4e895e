/*
 * Turnover row identified by alcohol class, producer and department. The amounts summed during
 * aggregation are not declared here, so they come from BaseAlcoholTurnoverItem.
 */
using Brarovo.Data;
using Brarovo.Framework.Common;

namespace Brarovo.UI.AlcoholTurnover
{
    public class AlcoholTurnoverItem : BaseAlcoholTurnoverItem
    {
        public AlcoholTurnoverItem()
        {
        }

        public AlcoholTurnoverItem(AlcoholClass alcoholClass, User producer, DepartmentEntityEx department)
        {
            AlcoholClass = alcoholClass;
            Producer = producer;
            Department = department;
        }

        public DepartmentEntityEx Department { get; set; }

        public AlcoholClass AlcoholClass { get; set; }

        public User Producer { get; set; }
    }
}
