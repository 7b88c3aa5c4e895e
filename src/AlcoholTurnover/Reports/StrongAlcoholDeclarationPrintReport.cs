/*
 * Builds the printable strong-alcohol declaration from an aggregation model. Turnover, income and
 * return records are turned into flat print items, both from plain lists and from per-key maps
 * whose key columns are copied onto every row. A header is built from the organisation requisites
 * and the report period, and license items are collected. All of these go into a template
 * container picked by declaration version. Null class, producer or supplier references become
 * empty strings, so each text column gets a value, and the class keeps no state between calls.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.Common;
using Brarovo.Plugin.AlcoholDeclaration;
using Brarovo.UI.AlcoholTurnover;
using Brarovo.UI.PrintTemplates;
using Brarovo.UI.PrintTemplates.Reports;

namespace Brarovo.UI.AlcoholTurnover.Reports
{
    /// <summary>
    /// Holds no fields, so each Create call depends only on its arguments.
    /// </summary>
    internal class StrongAlcoholDeclarationPrintReport : AlcoholDeclarationPrintReport
    {
        /// <summary>
        /// The model supplies every record list, map and requisite. reportYearQuarter, reportYear,
        /// corrective and correctionNumber reach only the header, and version only chooses the
        /// container type. The model's lists, maps and Requisites are used directly, so they are
        /// expected to be non-null.
        /// </summary>
        public override PrintTemplateContainer Create(AlcoholDeclarationVersion version, AlcoholDeclarationAggregationModel model, YearQuarter reportYearQuarter, int reportYear, bool corrective, int correctionNumber)
        {
            #region item lists

            // One row per turnover record. All twelve amounts from InitialBalance to
            // DepreciatedBalance go through RoundToFiveDigits, so every printed amount has the
            // same precision. A missing AlcoholClass or Producer leaves its name, code, taxpayer
            // and reason columns empty.
            List<StrongAlcoholTurnoverPrintTemplateItem> turnoverRecordItems = model.TurnoverRecords
                .Select(item => new StrongAlcoholTurnoverPrintTemplateItem(
                    item.AlcoholClass?.NameLocal ?? string.Empty,
                    item.AlcoholClass?.Code ?? string.Empty,
                    item.Producer?.NameLocal ?? string.Empty,
                    item.Producer?.TaxpayerIdNumber ?? string.Empty,
                    item.Producer?.AccountingReasonCode ?? string.Empty,
                    item.InitialBalance.RoundToFiveDigits(),
                    item.IncomeAmountFromProducer.RoundToFiveDigits(),
                    item.IncomeAmountImported.RoundToFiveDigits(),
                    item.IncomeAmountFromSupplier.RoundToFiveDigits(),
                    item.ReturnedAmount.RoundToFiveDigits(),
                    item.OtherIncomeAmount.RoundToFiveDigits(),
                    item.InternalIncomeAmount.RoundToFiveDigits(),
                    item.SoldAmount.RoundToFiveDigits(),
                    item.ReturnedToSupplierAmount.RoundToFiveDigits(),
                    item.OtherOutcomeAmount.RoundToFiveDigits(),
                    item.InternalOutcomeAmount.RoundToFiveDigits(),
                    item.DepreciatedBalance.RoundToFiveDigits())).ToList();

            // Same columns as the plain turnover rows, plus the map key's Name,
            // AccountingReasonCode and Address.Info. These are repeated on every row built from
            // that key's records: a key with two records and another with one give three rows. The
            // key and its Address are read without null checks.
            var turnoverRecordWithDepItems = model.AggregatedTurnoverRecordsMap
                .SelectMany(kvp => kvp.Value.Select(v => new StrongAlcoholTurnoverWithDepPrintTemplateItem(
                    v.AlcoholClass?.NameLocal ?? string.Empty,
                    v.AlcoholClass?.Code ?? string.Empty,
                    kvp.Key.Name,
                    kvp.Key.AccountingReasonCode,
                    kvp.Key.Address.Info,
                    v.Producer?.NameLocal ?? string.Empty,
                    v.Producer?.TaxpayerIdNumber ?? string.Empty,
                    v.Producer?.AccountingReasonCode ?? string.Empty,
                    v.InitialBalance.RoundToFiveDigits(),
                    v.IncomeAmountFromProducer.RoundToFiveDigits(),
                    v.IncomeAmountImported.RoundToFiveDigits(),
                    v.IncomeAmountFromSupplier.RoundToFiveDigits(),
                    v.ReturnedAmount.RoundToFiveDigits(),
                    v.OtherIncomeAmount.RoundToFiveDigits(),
                    v.InternalIncomeAmount.RoundToFiveDigits(),
                    v.SoldAmount.RoundToFiveDigits(),
                    v.ReturnedToSupplierAmount.RoundToFiveDigits(),
                    v.OtherOutcomeAmount.RoundToFiveDigits(),
                    v.InternalOutcomeAmount.RoundToFiveDigits(),
                    v.DepreciatedBalance.RoundToFiveDigits()))).ToList();

            // Keeps records with no supplier or whose supplier has RepresentsStore false, so
            // income from a supplier that represents the store is left out. Passport dates stay
            // nullable and are null when there is no supplier. Date, invoice number, customs
            // number and Volume are copied without rounding.
            List<StrongAlcoholIncomePrintTemplateItem> incomeRecordItems = model.IncomeRecords
                .Where(r => (r.Supplier != null && !r.Supplier.RepresentsStore) || (r.Supplier == null))
                .Select(item => new StrongAlcoholIncomePrintTemplateItem(
                    item.AlcoholClass?.NameLocal ?? string.Empty,
                    item.AlcoholClass?.Code ?? string.Empty,
                    item.Producer?.NameLocal ?? string.Empty,
                    item.Producer?.TaxpayerIdNumber ?? string.Empty,
                    item.Producer?.AccountingReasonCode ?? string.Empty,
                    item.Supplier?.NameLocal ?? string.Empty,
                    item.Supplier?.TaxpayerIdNumber ?? string.Empty,
                    item.Supplier?.AccountingReasonCode ?? string.Empty,
                    item.Supplier?.PassportSeriesNumber ?? string.Empty,
                    item.Supplier?.LicenseActivityType ?? string.Empty,
                    item.Supplier?.PassportIssueDate,
                    item.Supplier?.PassportValidTillDate,
                    item.Supplier?.PassportIssuer ?? string.Empty,
                    item.Date,
                    item.TransportInvoiceNumber,
                    item.CustomsDeclarationNumber,
                    item.Volume)).ToList();

            // Flattened the same way as the turnover map, with the key's three columns on each
            // row. No RepresentsStore filter is applied here, so records whose supplier represents
            // the store still appear in this list.
            var incomeRecordItemsWithDep = model.AggregatedIncomeRecordsMap
                .SelectMany(kvp => kvp.Value.Select(v => new StrongAlcoholIncomeWithDepPrintTemplateItem(
                    v.AlcoholClass?.NameLocal ?? string.Empty,
                    v.AlcoholClass?.Code ?? string.Empty,
                    kvp.Key.Name,
                    kvp.Key.AccountingReasonCode,
                    kvp.Key.Address.Info,
                    v.Producer?.NameLocal ?? string.Empty,
                    v.Producer?.TaxpayerIdNumber ?? string.Empty,
                    v.Producer?.AccountingReasonCode ?? string.Empty,
                    v.Supplier?.NameLocal ?? string.Empty,
                    v.Supplier?.TaxpayerIdNumber ?? string.Empty,
                    v.Supplier?.AccountingReasonCode ?? string.Empty,
                    v.Supplier?.PassportSeriesNumber ?? string.Empty,
                    v.Supplier?.LicenseActivityType ?? string.Empty,
                    v.Supplier?.PassportIssueDate,
                    v.Supplier?.PassportValidTillDate,
                    v.Supplier?.PassportIssuer ?? string.Empty,
                    v.Date,
                    v.TransportInvoiceNumber,
                    v.CustomsDeclarationNumber,
                    v.Volume))).ToList();

            // Uses the same supplier filter as the income list, but a return row carries no
            // passport fields, only the supplier's name, taxpayer number, reason code and license
            // activity type.
            List<StrongAlcoholReturnPrintTemplateItem> returnRecordItems = model.ReturnRecords
                .Where(r => (r.Supplier != null && !r.Supplier.RepresentsStore) || (r.Supplier == null))
                .Select(item => new StrongAlcoholReturnPrintTemplateItem(
                    item.AlcoholClass?.NameLocal ?? string.Empty,
                    item.AlcoholClass?.Code ?? string.Empty,
                    item.Producer?.NameLocal ?? string.Empty,
                    item.Producer?.TaxpayerIdNumber ?? string.Empty,
                    item.Producer?.AccountingReasonCode ?? string.Empty,
                    item.Supplier?.NameLocal ?? string.Empty,
                    item.Supplier?.TaxpayerIdNumber ?? string.Empty,
                    item.Supplier?.AccountingReasonCode ?? string.Empty,
                    item.Supplier?.LicenseActivityType ?? string.Empty,
                    item.Date,
                    item.TransportInvoiceNumber,
                    item.CustomsDeclarationNumber,
                    item.Volume)).ToList();

            // Return records from the map, flattened with the key columns and with no supplier
            // filter, like the income map.
            var returnRecordItemsWithDep = model.AggregatedReturnRecordsMap
                .SelectMany(kvp => kvp.Value.Select(v => new StrongAlcoholReturnWithDepPrintTemplateItem(
                    v.AlcoholClass?.NameLocal ?? string.Empty,
                    v.AlcoholClass?.Code ?? string.Empty,
                    kvp.Key.Name,
                    kvp.Key.AccountingReasonCode,
                    kvp.Key.Address.Info,
                    v.Producer?.NameLocal ?? string.Empty,
                    v.Producer?.TaxpayerIdNumber ?? string.Empty,
                    v.Producer?.AccountingReasonCode ?? string.Empty,
                    v.Supplier?.NameLocal ?? string.Empty,
                    v.Supplier?.TaxpayerIdNumber ?? string.Empty,
                    v.Supplier?.AccountingReasonCode ?? string.Empty,
                    v.Supplier?.LicenseActivityType ?? string.Empty,
                    v.Date,
                    v.TransportInvoiceNumber,
                    v.CustomsDeclarationNumber,
                    v.Volume))).ToList();

            #endregion

            // Town falls back to InhabitedLocality when Town is null or empty: Town "" with
            // InhabitedLocality "X" prints "X". The quarter is passed as reportYearQuarter.Code,
            // and the leader and accountant names come from the requisites' full-name methods.
            StrongAlcoholPrintTemplateHeader templateHeader = new StrongAlcoholPrintTemplateHeader(
                orgName: model.Requisites.OrgName,
                inn: model.Requisites.Inn,
                kpp: model.Requisites.Kpp,
                corrective: corrective,
                correctionNumber: correctionNumber,
                yearQuarterNumber: reportYearQuarter.Code,
                reportYear: reportYear,
                postcode: model.Requisites.Postcode,
                regionCode: model.Requisites.RegionCode,
                district: model.Requisites.District,
                town: !string.IsNullOrEmpty(model.Requisites.Town) ? model.Requisites.Town : model.Requisites.InhabitedLocality,
                street: model.Requisites.Street,
                house: model.Requisites.House,
                building: model.Requisites.Building,
                letter: model.Requisites.Letter,
                phoneNumber: model.Requisites.PhoneNumber,
                eMail: model.Requisites.EMail,
                leaderName: model.Requisites.GetChiefFullName(),
                accountantName: model.Requisites.GetAccountantFullName());
            // One license item per license in the requisites, in their enumeration order.
            var licenses = model.Requisites.Licenses
                .Select(l => new LicensePrintTemplateItem(
                    l.SeriesAndNumber,
                    l.IssueDate,
                    l.ExpiryDate,
                    l.ActivityType)).ToList();

            // Only Strong_v37 gets the "7" container. Every other version value, Strong_v11 and
            // the beer versions included, falls through to the default container. Both receive the
            // same eight arguments in the same order, so only the container type differs.
            if (version == AlcoholDeclarationVersion.Strong_v37)
            {
                return new StrongAlcoholDeclaration7TemplateContainer(
                    templateHeader,
                    turnoverRecordItems,
                    turnoverRecordWithDepItems,
                    incomeRecordItems,
                    incomeRecordItemsWithDep,
                    returnRecordItems,
                    returnRecordItemsWithDep,
                    licenses);
            }

            // Default container for every version other than Strong_v37.
            return new StrongAlcoholDeclarationTemplateContainer(
                templateHeader,
                turnoverRecordItems,
                turnoverRecordWithDepItems,
                incomeRecordItems,
                incomeRecordItemsWithDep,
                returnRecordItems,
                returnRecordItemsWithDep,
                licenses);
        }
    }
}
