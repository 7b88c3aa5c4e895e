/*
 * Pairs a declaration version with a display name in an immutable record whose ToString returns
 * that name, so lists show it.
 */
using Brarovo.UI.AlcoholTurnover;

namespace Brarovo.Plugin.AlcoholDeclaration
{
    public class AlcoholDeclarationTypeRecord
    {
        public AlcoholDeclarationTypeRecord(AlcoholDeclarationVersion version, string name)
        {
            Version = version;
            Name = name;
        }

        public AlcoholDeclarationVersion Version { get; }

        public string Name { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
