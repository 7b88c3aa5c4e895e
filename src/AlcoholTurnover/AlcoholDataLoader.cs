using System.Collections.Generic;
using System.Linq;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Data;

namespace Brarovo.UI.AlcoholTurnover
{
    /// <summary>
    /// Загружает из данных хоста юр. лица с подразделениями и складами для декларации.
    /// </summary>
    public class AlcoholDataLoader
    {
        public AlcoholDataLoader()
        {
            JurPersons = new List<JurPersonEx>();
        }

        public IReadOnlyCollection<JurPersonEx> JurPersons { get; private set; }

        /// <summary>
        /// Реквизиты берутся из юр. лица хоста, а не из сохранённых реквизитов экспортера.
        /// </summary>
        public bool ExStyle { get; private set; }

        public void Load()
        {
            JurPersons = EntityManager.INSTANCE.GetAll<JurPersonEntity>().Select(jurPerson => new JurPersonEx(jurPerson)).ToList();
            ExStyle = CompanySetup.IsAlcoholDeclarationExStyle;
        }
    }
}
