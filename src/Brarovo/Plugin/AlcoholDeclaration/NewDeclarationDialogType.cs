/*
 * Describes one new-declaration dialog through a caption, a map from alcohol type to the creator
 * that builds its declaration, and a default type. Callers work with display names: Types lists
 * each key's FullName, and GetCreator maps a chosen name back to its creator.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Plugin.AlcoholDeclaration.Properties;
using Brarovo.UI.AlcoholTurnover;

namespace Brarovo.Plugin.AlcoholDeclaration
{
    public class NewDeclarationDialogType
    {
        /// <summary>
        /// The constructor is private, so this static instance is the only one that can exist.
        /// </summary>
        public static readonly NewDeclarationDialogType AlcoholDeclaration = new NewDeclarationDialogType(
            Resources.NewDeclarationType,
            new Dictionary<AlcoholType, IAlcoholDeclarationCreator>
            {
                {AlcoholType.STRONG, new StrongAlcoholDeclarationCreator()},
                {AlcoholType.BEER, new BeerAlcoholDeclarationCreator()}
            },
            AlcoholType.STRONG);

        private readonly Dictionary<AlcoholType, IAlcoholDeclarationCreator> types;

        private NewDeclarationDialogType(string caption, Dictionary<AlcoholType, IAlcoholDeclarationCreator> types, AlcoholType defaultType)
        {
            this.types = types;
            Caption = caption;
            // The default is stored as a FullName so that it matches one of the entries in Types.
            DefaultType = defaultType.FullName;
        }

        public string Caption { get; private set; }

        public List<string> Types => types.Keys.Select(k => k.FullName).ToList();

        public string DefaultType { get; private set; }

        /// <summary>
        /// This scans the entries by FullName. An unknown name finds no match, which yields a
        /// default pair, so the result is null.
        /// </summary>
        public IAlcoholDeclarationCreator GetCreator(string name) => types.FirstOrDefault(kvp => kvp.Key.FullName == name).Value;
    }
}
