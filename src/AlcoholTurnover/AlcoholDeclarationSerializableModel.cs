/*
 * Converts a department tab's AlcoholDeclarationModel into three lists of id-based items that
 * XmlSerializer can write. GetAlcoholDeclarationModel turns them back into a model by resolving
 * the ids to entities. Equality compares the lists item by item, so two saved states can be
 * compared by content.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Brarovo.UI.AlcoholTurnover
{
    /// <summary>
    /// Строки вкладки отдела в виде для сохранения в файл
    /// </summary>
    public class AlcoholDeclarationSerializableModel
    {
        public AlcoholDeclarationSerializableModel()
        {
        }

        public AlcoholDeclarationSerializableModel(AlcoholDeclarationModel model)
        {
            // A null model leaves all three lists empty, as does the parameterless constructor the
            // serializer uses.
            if (model == null)
            {
                return;
            }

            TurnoverRecords = model.TurnoverRecords.Select(item => new AlcoholTurnoverSerializableItem(item)).ToList();
            IncomeRecords = model.IncomeRecords.Select(item => new AlcoholIncomeSerializableItem(item)).ToList();
            ReturnRecords = model.ReturnRecords.Select(item => new AlcoholReturnSerializableItem(item)).ToList();
        }

        [XmlArray]
        public List<AlcoholTurnoverSerializableItem> TurnoverRecords { get; set; } = new List<AlcoholTurnoverSerializableItem>();

        [XmlArray]
        public List<AlcoholIncomeSerializableItem> IncomeRecords { get; set; } = new List<AlcoholIncomeSerializableItem>();

        [XmlArray]
        public List<AlcoholReturnSerializableItem> ReturnRecords { get; set; } = new List<AlcoholReturnSerializableItem>();

        public AlcoholDeclarationModel GetAlcoholDeclarationModel()
        {
            // Each item turns its stored ids back into entities, and the sequences are passed on
            // unevaluated.
            return new AlcoholDeclarationModel(
                TurnoverRecords.Select(item => item.GetAlcoholTurnoverItem()),
                IncomeRecords.Select(item => item.GetAlcoholIncomeItem()),
                ReturnRecords.Select(item => item.GetAlcoholReturnItem()));
        }

        public override bool Equals(object obj)
        {
            var other = obj as AlcoholDeclarationSerializableModel;
            if (other == null)
            {
                return false;
            }

            // Order matters here: the same rows in a different order are not equal.
            return TurnoverRecords.SequenceEqual(other.TurnoverRecords)
                   && IncomeRecords.SequenceEqual(other.IncomeRecords)
                   && ReturnRecords.SequenceEqual(other.ReturnRecords);
        }

        public override int GetHashCode()
        {
            // XOR makes the hash ignore order, which stays consistent with the order-sensitive
            // Equals; two identical rows in one list cancel each other out, so rows A, A
            // contribute 0.
            var hash = 0;
            foreach (var item in TurnoverRecords)
            {
                hash ^= item.GetHashCode();
            }

            foreach (var item in IncomeRecords)
            {
                hash ^= item.GetHashCode();
            }

            foreach (var item in ReturnRecords)
            {
                hash ^= item.GetHashCode();
            }

            return hash;
        }
    }
}
