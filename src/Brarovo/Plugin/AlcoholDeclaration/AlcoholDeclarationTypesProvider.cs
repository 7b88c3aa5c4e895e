/*
 * Offers four declaration versions in a fixed order, each paired with its full form name, and uses
 * the first one, Strong_v37, as the default. GetCreator maps the strong versions to
 * StrongAlcoholDeclarationCreator and the beer versions to BeerAlcoholDeclarationCreator. Any
 * other value throws UnsupportedEnumValueException.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.Common;
using Brarovo.Plugin.AlcoholDeclaration.Properties;
using Brarovo.UI.AlcoholTurnover;

namespace Brarovo.Plugin.AlcoholDeclaration
{
    /// <summary>
    /// Версии декларации, которые предлагает диалог новой декларации, и их создатели
    /// </summary>
    public class AlcoholDeclarationTypesProvider
    {
        /// <summary>
        /// A single instance is created with the type, and the constructor is private, so no other
        /// instance can be made.
        /// </summary>
        public static AlcoholDeclarationTypesProvider Instance { get; } = new AlcoholDeclarationTypesProvider();

        private AlcoholDeclarationTypesProvider()
        {
            Types = new[]
                {
                    AlcoholDeclarationVersion.Strong_v37,
                    AlcoholDeclarationVersion.Beer_v38,
                    AlcoholDeclarationVersion.Strong_v11,
                    AlcoholDeclarationVersion.Beer_v12
                }
                .Select(version => new AlcoholDeclarationTypeRecord(version, AlcoholDeclarationVersionDataProvider.GetFormFullName(version)))
                .ToList();
            // The default is the first element, so reordering the array changes the default.
            DefaultType = Types.First();
        }

        public string Caption => Resources.NewDeclarationType;

        public IReadOnlyList<AlcoholDeclarationTypeRecord> Types { get; }

        public AlcoholDeclarationTypeRecord DefaultType { get; }

        /// <summary>
        /// Each call returns a new creator bound to the version it is given.
        /// </summary>
        public IAlcoholDeclarationCreator GetCreator(AlcoholDeclarationVersion version)
        {
            switch (version)
            {
                case AlcoholDeclarationVersion.Strong_v11:
                case AlcoholDeclarationVersion.Strong_v37:
                    return new StrongAlcoholDeclarationCreator(version);
                case AlcoholDeclarationVersion.Beer_v12:
                case AlcoholDeclarationVersion.Beer_v38:
                    return new BeerAlcoholDeclarationCreator(version);
                default:
                    throw new UnsupportedEnumValueException<AlcoholDeclarationVersion>(nameof(version), version);
            }
        }
    }
}
