/*
 * Turns an aggregated declaration model into a printable beer declaration container. Create
 * projects six record sets into print items: turnover, income and returns, each as a flat list and
 * as a per-key list built from the aggregated maps. Missing alcohol classes, producers or
 * suppliers become empty strings, and turnover quantities are rounded to five digits. It then
 * builds a header from the model's requisites and the report period. All seven pieces go to one of
 * two container types, chosen by version, and every projection is materialised with ToList before
 * the container is built.
 */
using System.Linq;
using Brarovo.Common;
using Brarovo.UI.PrintTemplates;
using Brarovo.UI.PrintTemplates.Reports;

namespace Brarovo.UI.AlcoholTurnover.Reports
{
	/// <summary>
	/// Отчет по продажам пива с алкоголем
	/// </summary>
	internal class BeerAlcoholDeclarationPrintReport : AlcoholDeclarationPrintReport
	{
		public override PrintTemplateContainer Create(AlcoholDeclarationVersion version, AlcoholDeclarationAggregationModel model, YearQuarter reportYearQuarter, int reportYear, bool corrective, int correctionNumber)
		{
			// Each turnover record yields one item. A null AlcoholClass gives an empty name and
			// code, and a null Producer gives an empty name, taxpayer id and reason code. All nine
			// quantities pass through RoundToFiveDigits; internal income and outcome are not part
			// of the flat turnover item.
			var turnoverRecords = model.TurnoverRecords.Select(item =>
				new BeerAlcoholTurnoverPrintTemplateItem(
					item.AlcoholClass != null ? item.AlcoholClass.NameLocal : string.Empty,
					item.AlcoholClass != null ? item.AlcoholClass.Code : string.Empty,
					item.Producer != null ? item.Producer.NameLocal : string.Empty,
					item.Producer != null ? item.Producer.TaxpayerIdNumber : string.Empty,
					item.Producer != null ? item.Producer.AccountingReasonCode : string.Empty,
					item.InitialBalance.RoundToFiveDigits(),
					item.IncomeAmountFromProducer.RoundToFiveDigits(),
					item.IncomeAmountImported.RoundToFiveDigits(),
					item.IncomeAmountFromSupplier.RoundToFiveDigits(),
					item.ReturnedAmount.RoundToFiveDigits(),
					item.OtherIncomeAmount.RoundToFiveDigits(),
					item.SoldAmount.RoundToFiveDigits(),
					item.ReturnedToSupplierAmount.RoundToFiveDigits(),
					item.OtherOutcomeAmount.RoundToFiveDigits()))
				.ToList();

			// Flattens the map so each value under a key becomes one item stamped with that key's
			// Name, AccountingReasonCode and Address.Info. Keys and their Address are dereferenced
			// directly, so they must be non-null. For example, two keys holding 3 and 1 records
			// give 4 items. Unlike the flat list, these items also carry the rounded
			// InternalIncomeAmount and InternalOutcomeAmount.
			var turnoverRecordsWithDepInfo = model.AggregatedTurnoverRecordsMap.SelectMany(kvp => kvp.Value.Select(v =>
				new BeerAlcoholTurnoverWithDepPrintTemplateItem(
					v.AlcoholClass != null ? v.AlcoholClass.NameLocal : string.Empty,
					v.AlcoholClass != null ? v.AlcoholClass.Code : string.Empty,
					kvp.Key.Name,
					kvp.Key.AccountingReasonCode,
					kvp.Key.Address.Info,
					v.Producer != null ? v.Producer.NameLocal : string.Empty,
					v.Producer != null ? v.Producer.TaxpayerIdNumber : string.Empty,
					v.Producer != null ? v.Producer.AccountingReasonCode : string.Empty,
					v.InitialBalance.RoundToFiveDigits(),
					v.IncomeAmountFromProducer.RoundToFiveDigits(),
					v.IncomeAmountImported.RoundToFiveDigits(),
					v.IncomeAmountFromSupplier.RoundToFiveDigits(),
					v.ReturnedAmount.RoundToFiveDigits(),
					v.OtherIncomeAmount.RoundToFiveDigits(),
					v.SoldAmount.RoundToFiveDigits(),
					v.ReturnedToSupplierAmount.RoundToFiveDigits(),
					v.OtherOutcomeAmount.RoundToFiveDigits(),
					v.InternalIncomeAmount.RoundToFiveDigits(),
					v.InternalOutcomeAmount.RoundToFiveDigits())))
				.ToList();
			
			// Because && binds tighter than ||, the filter reads (Supplier != null &&
			// !RepresentsStore) || Supplier == null. It keeps records with no supplier or with a
			// supplier whose RepresentsStore is false. Date, document numbers and Volume are
			// copied without rounding.
			var incomeRecords = model.IncomeRecords
				.Where(r => r.Supplier != null && !r.Supplier.RepresentsStore || r.Supplier == null)
				.Select(item => new BeerAlcoholIncomePrintTemplateItem(
					item.AlcoholClass != null ? item.AlcoholClass.NameLocal : string.Empty,
					item.AlcoholClass != null ? item.AlcoholClass.Code : string.Empty,
					item.Producer != null ? item.Producer.NameLocal : string.Empty,
					item.Producer != null ? item.Producer.TaxpayerIdNumber : string.Empty,
					item.Producer != null ? item.Producer.AccountingReasonCode : string.Empty,
					item.Supplier != null ? item.Supplier.NameLocal : string.Empty,
					item.Supplier != null ? item.Supplier.TaxpayerIdNumber : string.Empty,
					item.Supplier != null ? item.Supplier.AccountingReasonCode : string.Empty,
					item.Date,
					item.TransportInvoiceNumber,
					item.CustomsDeclarationNumber,
					item.Volume
				))
				.ToList();

			// No RepresentsStore filter is applied here, so per-key income items include records
			// from suppliers that represent a store, which the flat income list drops.
			var incomeRecordsWithDepInfo = model.AggregatedIncomeRecordsMap.SelectMany(kvp => kvp.Value.Select(v => new BeerAlcoholIncomeWithDepPrintTemplateItem(
					v.AlcoholClass != null ? v.AlcoholClass.NameLocal : string.Empty,
					v.AlcoholClass != null ? v.AlcoholClass.Code : string.Empty,
					kvp.Key.Name,
					kvp.Key.AccountingReasonCode,
					kvp.Key.Address.Info,
					v.Producer != null ? v.Producer.NameLocal : string.Empty,
					v.Producer != null ? v.Producer.TaxpayerIdNumber : string.Empty,
					v.Producer != null ? v.Producer.AccountingReasonCode : string.Empty,
					v.Supplier != null ? v.Supplier.NameLocal : string.Empty,
					v.Supplier != null ? v.Supplier.TaxpayerIdNumber : string.Empty,
					v.Supplier != null ? v.Supplier.AccountingReasonCode : string.Empty,
					v.Date,
					v.TransportInvoiceNumber,
					v.CustomsDeclarationNumber,
					v.Volume
				)))
				.ToList(); 

			// Uses the same supplier filter as the flat income list. Records whose supplier has
			// RepresentsStore set are left out of the flat return list.
			var returnRecords = model.ReturnRecords
				.Where(r => r.Supplier != null && !r.Supplier.RepresentsStore || r.Supplier == null)
				.Select(item => new BeerAlcoholReturnPrintTemplateItem(
					item.AlcoholClass != null ? item.AlcoholClass.NameLocal : string.Empty,
					item.AlcoholClass != null ? item.AlcoholClass.Code : string.Empty,
					item.Producer != null ? item.Producer.NameLocal : string.Empty,
					item.Producer != null ? item.Producer.TaxpayerIdNumber : string.Empty,
					item.Producer != null ? item.Producer.AccountingReasonCode : string.Empty,
					item.Supplier != null ? item.Supplier.NameLocal : string.Empty,
					item.Supplier != null ? item.Supplier.TaxpayerIdNumber : string.Empty,
					item.Supplier != null ? item.Supplier.AccountingReasonCode : string.Empty,
					item.Date,
					item.TransportInvoiceNumber,
					item.CustomsDeclarationNumber,
					item.Volume
				))
				.ToList();

			// As with per-key income, no supplier filter is applied, so every record in every map
			// value is printed with its key's name, reason code and address.
			var returnRecordsWithDepInfo = model.AggregatedReturnRecordsMap.SelectMany(kvp => kvp.Value.Select(v => new BeerAlcoholReturnWithDepPrintTemplateItem(
					v.AlcoholClass != null ? v.AlcoholClass.NameLocal : string.Empty,
					v.AlcoholClass != null ? v.AlcoholClass.Code : string.Empty,
					kvp.Key.Name,
					kvp.Key.AccountingReasonCode,
					kvp.Key.Address.Info,
					v.Producer != null ? v.Producer.NameLocal : string.Empty,
					v.Producer != null ? v.Producer.TaxpayerIdNumber : string.Empty,
					v.Producer != null ? v.Producer.AccountingReasonCode : string.Empty,
					v.Supplier != null ? v.Supplier.NameLocal : string.Empty,
					v.Supplier != null ? v.Supplier.TaxpayerIdNumber : string.Empty,
					v.Supplier != null ? v.Supplier.AccountingReasonCode : string.Empty,
					v.Date,
					v.TransportInvoiceNumber,
					v.CustomsDeclarationNumber,
					v.Volume
				)))
				.ToList(); 

			// The quarter is passed as its numeric Code (1 to 4), not its XmlExportCode. The
			// corrective flag and correction number go through unchanged, and chief and accountant
			// names come from the requisites' own getters.
			var templateHeader = new BeerAlcoholPrintTemplateHeader(
				model.Requisites.GetChiefFullName(),
				model.Requisites.GetAccountantFullName(),
				model.Requisites.Inn,
				model.Requisites.Kpp,
				corrective,
				correctionNumber,
				reportYearQuarter.Code,
				reportYear,
				model.Requisites.OrgName,
				model.Requisites.PhoneNumber,
				model.Requisites.EMail,
				model.Requisites.OrgLocationAddressAsString,
				model.Requisites.OrgBusinessAddessAsString,
				model.Requisites.PersonLocationAddressAsString,
				model.Requisites.PersonBusinessAddressAsString
			);

			switch (version)
			{
				// Only Beer_v38 selects the "8" container; every other version value falls to the
				// default.
				case AlcoholDeclarationVersion.Beer_v38:
					return new BeerAlcoholDeclaration8TemplateContainer(
						templateHeader,
						turnoverRecords, turnoverRecordsWithDepInfo,
						incomeRecords, incomeRecordsWithDepInfo,
						returnRecords, returnRecordsWithDepInfo);
				default:
					// Both containers receive the same seven arguments in the same order, so the
					// chosen version affects only the container type returned.
					return new BeerAlcoholDeclarationTemplateContainer(
						templateHeader,
						turnoverRecords,
						turnoverRecordsWithDepInfo,
						incomeRecords,
						incomeRecordsWithDepInfo,
						returnRecords,
						returnRecordsWithDepInfo);
			}
		}
	}
}
