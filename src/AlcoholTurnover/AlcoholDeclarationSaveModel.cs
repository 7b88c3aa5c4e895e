/*
 * Wraps declaration settings and a Guid-keyed set of declaration models in serializable forms for
 * saving, and turns them back into live models when loaded. The constructor converts each model
 * one by one, GetModels reverses that conversion, and Equals and GetHashCode compare the saved
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Plugin.AlcoholDeclaration;

namespace Brarovo.UI.AlcoholTurnover
{
    public class AlcoholDeclarationSaveModel
    {
        /// <summary>
        /// Leaves Settings and Models null until they are set, and GetModels then returns null.
        /// </summary>
        public AlcoholDeclarationSaveModel()
        {

        }

        public AlcoholDeclarationSaveModel(IDeclarationMainSettings settings, Dictionary<Guid, AlcoholDeclarationModel> models)
        {
            Settings = new AlcoholDeclarationSerializableSetting(settings);

            Models = new SerializableDictionary<Guid, AlcoholDeclarationSerializableModel>();
            // Each model keeps its Guid key, so GetModels can rebuild the same key-to-model
            // mapping.
            Models.AddRange(models.ToDictionary(pair => pair.Key, pair => new AlcoholDeclarationSerializableModel(pair.Value)));
        }

        public AlcoholDeclarationSerializableSetting Settings { get; set; }

        public SerializableDictionary<Guid, AlcoholDeclarationSerializableModel> Models { get; set; }

        public Dictionary<Guid, AlcoholDeclarationModel> GetModels()
        {
            return Models?.ToDictionary(pair => pair.Key, pair => pair.Value.GetAlcoholDeclarationModel());
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            var other = obj as AlcoholDeclarationSaveModel;
            if (other == null)
            {
                return false;
            }

            return Equals(other);
        }

        public bool Equals(AlcoholDeclarationSaveModel other)
        {
            // SequenceEqual compares key-value pairs in enumeration order, so both dictionaries
            // must list their entries in the same order to be equal.
            return Settings.Equals(other.Settings) && Models.SequenceEqual(other.Models);
        }

        public override int GetHashCode()
        {
            var hash = Settings.GetHashCode();
            // XOR over every key and value makes the hash independent of entry order.
            foreach (var pair in Models)
            {
                hash ^= pair.Key.GetHashCode();
                hash ^= pair.Value.GetHashCode();
            }

            return hash;
        }
    }
}
