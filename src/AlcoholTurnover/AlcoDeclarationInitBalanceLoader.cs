/*
 * Reads an alcohol declaration XML file and turns its closing balances into starting balances per
 * department, alcohol class and producer. TryLoadInitBalance checks the file step by step: form
 * version, form number, the organization's INN/KPP against the given requisites, producer
 * references and turnover sections. It stops at the first failure with a logged message and a
 * resource error text. GetProducersList then resolves each producer reference to a User. For each
 * turnover section that maps to a department, GetFinalBalance reads the final balance per alcohol
 * class and resolved producer. The form number, read once at the top, picks the node and attribute
 * names used throughout.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using log4net;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Plugin.AlcoholDeclaration.Properties;

namespace Brarovo.UI.AlcoholTurnover
{
	/// <summary>
	/// Holds no instance state, only the static logger, so one instance can load several files in
	/// turn.
	/// </summary>
	internal class AlcoDeclarationInitBalanceLoader
	{
        private static readonly ILog Log = LogFactory.Instance.GetLogger<AlcoDeclarationInitBalanceLoader>();

        private const string Oldversion431 = "4.31";
        private const string NewVersion44 = "4.4";
        /// <summary>
        /// Forms 12 and 38 read producer INN/KPP from a nested person element, and 11 and 37 read
        /// them from the producer element itself. Forms 12 and 11 use the older producer-turnover
        /// node name, and 38 and 37 use the newer one.
        /// </summary>
        private const string BeerFormNumber12 = "12";
        private const string BeerFormNumber38 = "38";
        private const string StrongFormNumber11 = "11";
        private const string StrongFormNumber37 = "37";
        private const string VersionValueName = "ВерсФорм";   //"ВерсФорм"
        private const string ReportFormNode = "ФормаОтч";
        private const string FormNumberNameValue = "НомФорм";  //"НомФорм"
        private const string ReferenceNode = "Справочники";
        private const string ProducerNode = "ПроизводителиИмпортеры";
        private const string ProducerIdNameValue = "ИДПроизвИмп";  //"ИДПроизвИмп"
        private const string ProducerTurnoverIdNameValue = "ИдПроизвИмп";
        private const string ProducerCompanyValueName = "П000000000004";  //"П000000000004"
        private const string ProducerInnValueName = "П000000000005";  //"П000000000005"
        private const string ProducerKppValueName = "П000000000006";  //"П000000000006"
        private const string DocumentNode = "Документ";
        private const string CompanyNode = "Организация";
        private const string RequisiteNode = "Реквизиты";
        private const string JurPersonNode = "ЮЛ";
        private const string IndividualPersonNode = "ФЛ";
        private const string JurPersonInnValueName = "ИННЮЛ";  //"ИННЮЛ"
        private const string JurPersonKppValueName = "КППЮЛ";  //"КППЮЛ"
        private const string IndividualPersonInnValueName = "ИННФЛ";  //"ИННФЛ"
        private const string TurnoverRootNode = "ОбъемОборота";
        private const string DepartmentKppValueName = "КППЮЛ";  //"КППЮЛ"
        private const string TurnoverNode = "Оборот";
        private const string AlcoholCode = "П000000000003";  //"П000000000003"
        private const string TurnoverItemNode = "Движение";
        private const string TurnoverProducerNodeOld = "СведПроизвИмпорт";
        private const string TurnoverProducerNodeNew = "СведПроизвИмпортер";
        private const string TurnoverFinalBalanceForStrong11ValueName = "П100000000020";
        private const string TurnoverFinalBalanceForStrong37ValueName = "П100000000019";
        private const string TurnoverFinalBalanceForBeer12ValueName = "П100000000018";
        private const string TurnoverFinalBalanceForBeer38ValueName = "П100000000020";

        /// <summary>
        /// On any failure it returns null and sets error to a resource message or the exception
        /// text. On success error stays null and the result has one entry per matched department;
        /// it may be empty when no turnover section's KPP matches. Balances are keyed department,
        /// then alcohol class, then producer.
        /// </summary>
        public Dictionary<DepartmentEntityEx, Dictionary<AlcoholClass, Dictionary<User, decimal>>> TryLoadInitBalance(AlcDecOrganizationRequisites requisites, List<DepartmentEntityEx> departments, string filePath,
            out string error)
        {
            error = null;
            try
            {
                var document = new XmlDocument();
                // Load throws for a missing file or malformed XML, and the catch at the end turns
                // that into a null result with the exception text as error.
                document.Load(filePath);
                var documentElement = document.DocumentElement;
                if (documentElement == null)
                {
                    Log.ErrorFormat("Unable to load document {0}", filePath);
                    error = string.Format(Resources.AlcoDeclarationInitBalanceLoaderLoadFileError, filePath);
                    return null;
                }
                var version = documentElement.GetAttribute(VersionValueName);
                // The version is an exact string match, and an absent attribute comes back from
                // XmlElement.GetAttribute as an empty string, so it is rejected here.
                if ((version != Oldversion431) && (version != NewVersion44))
                {
                    Log.ErrorFormat("Incorrect document version. Expected '{0}' {1} or {2}", VersionValueName, Oldversion431, NewVersion44);
                    error = Resources.AlcoDeclarationInitBalanceLoaderIncorrectVersionError;
                    return null;
                }
                var reportFormNode = documentElement.SelectSingleNode(ReportFormNode) as XmlElement;
                if (reportFormNode == null)
                {
                    Log.ErrorFormat("Unable to load field {0}", ReportFormNode);
                    error = Resources.AlcoDeclarationInitBalanceLoaderReportFormLoadError;
                    return null;
                }
                string reportType = reportFormNode.GetAttribute(FormNumberNameValue);
                // The form number stays a string and is passed on; both helpers repeat this check
                // and return empty collections for any other value.
                if (reportType.NotIn(BeerFormNumber12, BeerFormNumber38, StrongFormNumber11, StrongFormNumber37))
                {
                    Log.ErrorFormat("Invalid report type. Expected '{0}' {1}, {2}, {3} or {4}", FormNumberNameValue, BeerFormNumber12, BeerFormNumber38, StrongFormNumber11, StrongFormNumber37);
                    error = Resources.AlcoDeclarationInitBalanceLoaderInvalidReportType;
                    return null;
                }

                // The path is built from DocumentNode, CompanyNode and RequisiteNode and is
                // resolved relative to the root element.
                var requisiteNode = documentElement.SelectSingleNode(string.Format("{0}/{1}/{2}", DocumentNode, CompanyNode, RequisiteNode)) as XmlElement;
                if (requisiteNode == null)
                {
                    Log.ErrorFormat("Unable to load fields {0}, {1}, {2}", DocumentNode, CompanyNode, RequisiteNode);
                    error = Resources.AlcoDeclarationInitBalanceLoaderLoadJurPersonDataError;
                    return null;
                }
                string innValue;
                string kppValue = null;
                var jurNode = requisiteNode.SelectSingleNode(JurPersonNode) as XmlElement;
                var ipNode = requisiteNode.SelectSingleNode(IndividualPersonNode) as XmlElement;
                // When both person elements exist, the individual one is used and no KPP is read.
                if (ipNode != null)
                {
                    innValue = ipNode.GetAttribute(IndividualPersonInnValueName);
                }
                else if (jurNode != null)
                {
                    innValue = jurNode.GetAttribute(JurPersonInnValueName);
                    kppValue = jurNode.GetAttribute(JurPersonKppValueName);
                }
                else
                {
                    Log.ErrorFormat("Unable to load jur person requisites. Expected node {0} or {1}", JurPersonNode,
                        IndividualPersonNode);
                    error = Resources.AlcoDeclarationInitBalanceLoaderLoadJurPersonRequisitesError;
                    return null;
                }
                // INN must always equal the requisites. KPP is compared only for a legal-entity
                // element, where GetAttribute returns a non-null string, so a file for an
                // individual never fails on KPP.
                if ((requisites.Inn != innValue) || (kppValue != null && requisites.Kpp != kppValue))
                {
                    Log.Error("Invalid jur person");
                    error = Resources.AlcoDeclarationInitBalanceLoaderIncorrectJurPersonError;
                    return null;
                }

                var referenceNode = documentElement.SelectSingleNode(ReferenceNode) as XmlElement;
                if (referenceNode == null)
                {
                    Log.Error("References not found");
                    error = Resources.AlcoDeclarationInitBalanceLoaderReferencesNotFoundError;
                    return null;
                }
                // Producers that can't be resolved are dropped inside GetProducersList, so a zero
                // count means none resolved, not that the file lists none.
                var producers = GetProducersList(referenceNode, reportType);
                if (producers.Count == 0)
                {
                    Log.Error("Producers is empty");
                    error = Resources.AlcoDeclarationInitBalanceLoaderEmptyProducersError;
                    return null;
                }

                // Each turnover root carries its own department KPP, so one file can hold balances
                // for several departments.
                var turnoverRootNodes = documentElement.SelectNodes(string.Format("{0}/{1}", DocumentNode, TurnoverRootNode));
                if ((turnoverRootNodes == null) || (turnoverRootNodes.Count == 0))
                {
                    Log.Error("Turnover missing");
                    error = Resources.AlcoDeclarationInitBalanceLoaderTurnoverMissingError;
                    return null;
                }

                var retVal = new Dictionary<DepartmentEntityEx, Dictionary<AlcoholClass, Dictionary<User, decimal>>>();
                foreach (var node in turnoverRootNodes)
                {
                    var turnoverElement = (XmlElement) node;
                    var departmentKpp = turnoverElement.GetAttribute(DepartmentKppValueName);
                    // The condition reads as (IsRMS and the section KPP equals the organization
                    // KPP) or (both codes empty) or (codes equal). Example: in RMS mode with
                    // requisites.Kpp "1" and a section KPP "1", the first department in the list
                    // is taken whatever its own code is.
                    var department = departments.FirstOrDefault(dep => CompanySetup.IsRMS && requisites.Kpp == departmentKpp || (dep.AccountingReasonCode.IsNullOrEmpty() && departmentKpp.IsNullOrEmpty()) ||
                                                                         dep.AccountingReasonCode == departmentKpp);
                    if (department == null)
                    {
                        Log.WarnFormat("Not found department by kpp = {0}", departmentKpp);
                        // A section with no matching department is skipped with a warning rather
                        // than failing the whole load.
                        continue;
                    }
                    // GetFinalBalance runs inside the factory and reads only this section's
                    // turnoverElement for the department being added.
                    retVal.GetOrAdd(department, value => GetFinalBalance(turnoverElement, producers, reportType));
                }
                return retVal;
            }
            catch (Exception e)
            {
                Log.Error(e.Message, e);
                error = e.Message;
                return null;
            }
        }

        /// <summary>
        /// Pairs producer ids from the file with matching User entities. Entries with missing
        /// requisites or no matching user are logged and left out, so the result can be shorter
        /// than the file's producer list.
        /// </summary>
        private IList<ProducerWrapper> GetProducersList(XmlElement referenceNode, string reportType)
        {
            var retVal = new List<ProducerWrapper>();
            // A null element or an unknown form gives an empty list, which the caller reports as
            // having no producers.
            if (referenceNode == null) return retVal;

            if (reportType.IsNullOrWhiteSpace() || reportType.NotIn(BeerFormNumber12, BeerFormNumber38, StrongFormNumber11, StrongFormNumber37)) return retVal;

            var producerNodes = referenceNode.SelectNodes(ProducerNode);
            if (producerNodes == null) return retVal;

            foreach (var producerNode in producerNodes)
            {
                var producerElement = (XmlElement) producerNode;
                var producerId = producerElement.GetAttribute(ProducerIdNameValue);
                var producerCompany = producerElement.GetAttribute(ProducerCompanyValueName);
                string producerInn = string.Empty;
                string producerKpp = string.Empty;
                if (reportType == BeerFormNumber12 || reportType == BeerFormNumber38)
                {
                    var jurNode = producerElement.SelectSingleNode(JurPersonNode) as XmlElement;
                    var ipNode = producerElement.SelectSingleNode(IndividualPersonNode) as XmlElement;
                    if (jurNode != null)
                    {
                        producerInn = jurNode.GetAttribute(ProducerInnValueName);
                        producerKpp = jurNode.GetAttribute(ProducerKppValueName);
                    }
                    else if (ipNode != null)
                    {
                        // Individual producers keep an empty KPP, which must then equal the user's
                        // AccountingReasonCode in the match below.
                        producerInn = ipNode.GetAttribute(ProducerInnValueName);
                    }
                    if (jurNode == null && ipNode == null)
                    {
                        Log.ErrorFormat("Producers requisites missing. Id: {0}, Name: {1}", producerId, producerCompany);
                        continue;
                    }
                }
                else
                {
                    producerInn = producerElement.GetAttribute(ProducerInnValueName);
                    producerKpp = producerElement.GetAttribute(ProducerKppValueName);
                }

                // A user matches only when the absolute value of its GetHashCode, written as a
                // decimal string, equals the file's producer id and its name, INN and KPP all
                // equal the file's values. The full user list is fetched again for every producer
                // node.
                var producer = EntityManager.INSTANCE.GetAll<User>().FirstOrDefault(user => Math.Abs(user.GetHashCode()).ToString() == producerId
                                                    && user.CompanyOrName == producerCompany && user.TaxpayerIdNumber == producerInn && user.AccountingReasonCode == producerKpp);
                if (producer == null)
                {
                    Log.Error("Incorrect producer data");
                    continue;
                }
                retVal.Add(new ProducerWrapper(producerId, producer));
            }

            return retVal;
        }

        /// <summary>
        /// Returns alcohol class, then producer, then balance for one turnover section. Unknown
        /// alcohol codes, unknown producer ids, rows without an item element and values that can't
        /// be parsed are all skipped without logging.
        /// </summary>
        private Dictionary<AlcoholClass, Dictionary<User, decimal>> GetFinalBalance(XmlElement rootTurnoverNode, IList<ProducerWrapper> producers, string reportType)
        {
            var retVal = new Dictionary<AlcoholClass, Dictionary<User, decimal>>();
            if (rootTurnoverNode == null || producers == null) return retVal;

            if (reportType.IsNullOrWhiteSpace() || reportType.NotIn(BeerFormNumber12, BeerFormNumber38, StrongFormNumber11, StrongFormNumber37)) return retVal;

            var turnoverNodes = rootTurnoverNode.SelectNodes(TurnoverNode);
            if (turnoverNodes == null) return retVal;

            foreach (var turnoverNode in turnoverNodes)
            {
                var turnoverElement = (XmlElement) turnoverNode;
                var alcoholCodeStr = turnoverElement.GetAttribute(AlcoholCode);
                var alcoholClass = EntityManager.INSTANCE.GetAll<AlcoholClass>().FirstOrDefault(item => item.Code == alcoholCodeStr);
                if (alcoholClass == null) continue;
                // The inner dictionary is created before any producer row is read, so a known
                // class gets an entry even if none of its rows yields a balance. This also lets
                // the indexer at the end of the loop rely on the key.
                retVal.GetOrAdd(alcoholClass, dict => new Dictionary<User, decimal>());

                var producerTurnoverNodeName = string.Empty;
                // Forms 12 and 11 take the older producer-turnover node name, and 38 and 37 take
                // the newer one; other forms were already rejected above.
                if (reportType == BeerFormNumber12 || reportType == StrongFormNumber11)
                    producerTurnoverNodeName = TurnoverProducerNodeOld;
                else if (reportType == BeerFormNumber38 || reportType == StrongFormNumber37)
                    producerTurnoverNodeName = TurnoverProducerNodeNew;

                var producerTurnoverNodes = turnoverElement.SelectNodes(producerTurnoverNodeName);
                if (producerTurnoverNodes == null) continue;
                foreach (var pTurnoverNode in producerTurnoverNodes)
                {
                    var producerTurnoverElement = (XmlElement) pTurnoverNode;
                    var producerId = producerTurnoverElement.GetAttribute(ProducerTurnoverIdNameValue);
                    if (producerId.IsNullOrWhiteSpace()) continue;

                    // Only producers that GetProducersList resolved can be used; an id that
                    // appears only in turnover rows is ignored.
                    var producer = producers.FirstOrDefault(wrapper => wrapper.ProducerId == producerId);
                    if (producer == null || producer.Producer == null) continue;

                    var itemNode = producerTurnoverElement.SelectSingleNode(TurnoverItemNode) as XmlElement;
                    if (itemNode == null) continue;
                    var decimalSep = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;

                    // Each form keeps the final balance under its own attribute name, chosen from
                    // the four form-specific constants.
                    var balanceValueName = string.Empty;
                    if (reportType == StrongFormNumber37)
                        balanceValueName = TurnoverFinalBalanceForStrong37ValueName;
                    else if (reportType == BeerFormNumber38)
                        balanceValueName = TurnoverFinalBalanceForBeer38ValueName;
                    else if (reportType == StrongFormNumber11)
                        balanceValueName = TurnoverFinalBalanceForStrong11ValueName;
                    else if (reportType == BeerFormNumber12)
                        balanceValueName = TurnoverFinalBalanceForBeer12ValueName;

                    decimal balance;
                    // Both comma and dot are replaced by the current culture's currency decimal
                    // separator before parsing with the current culture, so "12,5" and "12.5" both
                    // become 12.5 when that separator is a dot. A failed parse leaves this
                    // producer out.
                    if (decimal.TryParse(itemNode.GetAttribute(balanceValueName).Replace(",", decimalSep).Replace(".", decimalSep), out balance))
                        retVal[alcoholClass].GetOrAdd(producer.Producer, value => balance);
                }
            }
            return retVal;
        }

		/// <summary>
		/// Pairs the producer id used inside the file with the resolved User, so turnover rows that
		/// refer to producers by id can be mapped to entities.
		/// </summary>
		private sealed class ProducerWrapper
		{
			public ProducerWrapper(string producerId, User producer)
			{
				ProducerId = producerId;
				Producer = producer;
			}

			public string ProducerId { get; }
			public User Producer { get; }
		}
    }
}
