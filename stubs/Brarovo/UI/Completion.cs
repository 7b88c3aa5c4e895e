// Stand-in for the host application's UI: completion models that offer the host's entities to completion editors.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI.Common.Controls.Completion;

namespace Brarovo.UI.Common.Controls.Completion
{
    public interface ICompletionDataModel
    {
        /// <summary>The items offered, filtered.</summary>
        IList<object> GetItems();

        /// <summary>The text an item is shown and found by.</summary>
        string GetText(object item);
    }
}

namespace Brarovo.UI.Common
{
    public class EntityCompletionDataModel<T> : ICompletionDataModel where T : class
    {
        private readonly Func<IEnumerable<T>> source;
        private readonly Func<T, string> text;
        private readonly Dictionary<string, Func<T, bool>> hardFilters = new Dictionary<string, Func<T, bool>>();

        public EntityCompletionDataModel(Func<IEnumerable<T>> source, Func<T, string> text)
        {
            this.source = source;
            this.text = text;
        }

        /// <summary>A filter no user input lifts; a filter of the same key replaces the former.</summary>
        public void AddHardFilter(string key, Func<T, bool> filter)
        {
            hardFilters[key] = filter;
        }

        public IList<object> GetItems()
        {
            return source().Where(item => hardFilters.Values.All(f => f(item))).Cast<object>().ToList();
        }

        public string GetText(object item)
        {
            var entity = item as T;
            return entity == null ? string.Empty : text(entity) ?? string.Empty;
        }
    }

    public class UserCompletionModel : EntityCompletionDataModel<User>
    {
        public UserCompletionModel(Func<User, bool> filter)
            : base(() => EntityManager.INSTANCE.GetAll<User>().Where(filter), user => user.ToString())
        {
        }
    }

    public class BrarovoCompletionModels
    {
        public static readonly BrarovoCompletionModels INSTANCE = new BrarovoCompletionModels();

        public EntityCompletionDataModel<AlcoholClass> CreateAlcoholClassesByName()
        {
            return new EntityCompletionDataModel<AlcoholClass>(() => EntityManager.INSTANCE.GetAll<AlcoholClass>(), ac => ac.NameLocal);
        }

        public EntityCompletionDataModel<AlcoholClass> CreateAlcoholClassesByCode()
        {
            return new EntityCompletionDataModel<AlcoholClass>(() => EntityManager.INSTANCE.GetAll<AlcoholClass>(), ac => ac.Code);
        }

        public UserCompletionModel CreateProducersAndImporters()
        {
            return new UserCompletionModel(user => user.SupplierType == SupplierType.PRODUCER || user.SupplierType == SupplierType.IMPORTER);
        }

        public UserCompletionModel CreateSupplier(bool suppliers, bool producers, bool importers)
        {
            return new UserCompletionModel(user =>
                suppliers && user.SupplierType == SupplierType.SUPPLIER ||
                producers && user.SupplierType == SupplierType.PRODUCER ||
                importers && user.SupplierType == SupplierType.IMPORTER);
        }
    }
}
