/*
 * Maps each declaration version to a fixed numeric code, export file code and form name, with
 * lookups by version and back from code. The table is built once when the static class is
 * initialised and never changes. Getters index it by version, while GetVersionByCode scans its
 * values. GetOldVersionFullName works from an alcohol type instead and returns the form names of
 * the v11 and v12 entries.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Plugin.AlcoholDeclaration.Properties;
using Brarovo.UI.AlcoholTurnover;

namespace Brarovo.Plugin.AlcoholDeclaration
{
    /// <summary>
    /// Immutable data for one version. ToString returns FormFullName, so a displayed instance shows
    /// the form name.
    /// </summary>
    public class AlcoholDeclarationVersionData
    {
        public AlcoholDeclarationVersionData(AlcoholDeclarationVersion version, int code, string exportFileCode, string formFullName)
        {
            Version = version;
            Code = code;
            ExportFileCode = exportFileCode;
            FormFullName = formFullName;
        }

        public AlcoholDeclarationVersion Version { get; }

        public int Code { get; }

        public string ExportFileCode { get; }

        public string FormFullName { get; }

        public override string ToString()
        {
            return FormFullName;
        }
    }

    public static class AlcoholDeclarationVersionDataProvider
    {
        /// <summary>
        /// Four entries, for example Strong_v37 gives code 7 and export code "07", and Beer_v12
        /// gives 12 and "R2". The four codes differ, so the reverse lookup matches at most one
        /// entry. A version missing from the table makes the indexer getters throw
        /// KeyNotFoundException.
        /// </summary>
        private static readonly IReadOnlyDictionary<AlcoholDeclarationVersion, AlcoholDeclarationVersionData> Data = new Dictionary<AlcoholDeclarationVersion, AlcoholDeclarationVersionData>
        {
            [AlcoholDeclarationVersion.Strong_v11] = new AlcoholDeclarationVersionData(AlcoholDeclarationVersion.Strong_v11, 11, "R1", Resources.AlcoholDeclaration_11_Name),
            [AlcoholDeclarationVersion.Beer_v12] = new AlcoholDeclarationVersionData(AlcoholDeclarationVersion.Beer_v12, 12, "R2", Resources.AlcoholDeclaration_12_Name),
            [AlcoholDeclarationVersion.Strong_v37] = new AlcoholDeclarationVersionData(AlcoholDeclarationVersion.Strong_v37, 7, "07", Resources.AlcoholDeclaration_7_Name),
            [AlcoholDeclarationVersion.Beer_v38] = new AlcoholDeclarationVersionData(AlcoholDeclarationVersion.Beer_v38, 8, "08", Resources.AlcoholDeclaration_8_Name)
        };

        public static int GetCode(AlcoholDeclarationVersion version)
        {
            return Data[version].Code;
        }

        /// <summary>
        /// Single throws InvalidOperationException when no entry has the code; for example, 9
        /// throws while 12 returns Beer_v12.
        /// </summary>
        public static AlcoholDeclarationVersion GetVersionByCode(int code)
        {
            return Data.Single(d => d.Value.Code == code).Key;
        }

        public static string GetExportFileCode(AlcoholDeclarationVersion version)
        {
            return Data[version].ExportFileCode;
        }

        public static string GetFormFullName(AlcoholDeclarationVersion version)
        {
            return Data[version].FormFullName;
        }

        /// <summary>
        /// STRONG returns the v11 form name and BEER the v12 form name.
        /// </summary>
        public static string GetOldVersionFullName(AlcoholType alcoholType)
        {
            if (alcoholType == AlcoholType.STRONG)
            {
                return Resources.AlcoholDeclaration_11_Name;
            }

            if (alcoholType == AlcoholType.BEER)
            {
                return Resources.AlcoholDeclaration_12_Name;
            }

            // Any other alcohol type has no entry and gets an empty string.
            return string.Empty;
        }
    }
}
