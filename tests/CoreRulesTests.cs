using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Brarovo.Data;
using Brarovo.Framework.Data;
using Brarovo.UI.AlcoholTurnover;
using Brarovo.UI.Common.Helpers;
using Xunit;

namespace Brarovo.Plugin.AlcoholDeclaration.Tests
{
    /// <summary>
    /// The core rules a declaration rests on, through the report builders against the stand-in server and data.xml.
    /// Amounts in decalitres: pieces * volume / 10 (0,5 l: 20 pieces = 1 dal; 0,7 l: 1 piece = 0,07 dal).
    /// </summary>
    public class CoreRulesTests
    {
        private static readonly Guid Tverskaya = Guid.Parse("22222222-0000-0000-0000-000000000001");
        private static readonly Guid Arbat = Guid.Parse("22222222-0000-0000-0000-000000000002");
        private const string Producer1 = "44444444-0000-0000-0000-000000000001"; // Северная винокурня (водка)
        private const string Producer2 = "44444444-0000-0000-0000-000000000002"; // Коньячный дом Кавказ
        private const string Importer3 = "44444444-0000-0000-0000-000000000003"; // Импорт Вин (коньяки)
        private const string Vodka = "200";
        private const string Cognac = "229";

        private static JurPersonEx Load(string inn)
        {
            var loader = new AlcoholDataLoader();
            loader.Load();
            return loader.JurPersons.Single(j => j.Inn == inn);
        }

        private static JurPersonEx WineCellar => Load("7701234567");

        private static Dictionary<Guid, AlcoholDeclarationModel> Build(AbstractAlcoholReportBuilder builder, YearQuarter quarter, bool isWriteOffToSales = false)
        {
            return (Dictionary<Guid, AlcoholDeclarationModel>)builder.Build(new AsyncCallHelper<AlcoholReport>(), WineCellar,
                quarter.GetEntireInterval(2026), isWriteOffToSales);
        }

        private static AlcoholTurnoverItem Row(Dictionary<Guid, AlcoholDeclarationModel> models, Guid department, string classCode, string producerId)
        {
            return models[department].TurnoverRecords.Single(r => r.AlcoholClass.Code == classCode && r.Producer?.Id == Guid.Parse(producerId));
        }

        private static User User(string id) => EntityManager.INSTANCE.Get<User>(Guid.Parse(id));

        private static AlcoholClass Class(string code) => EntityManager.INSTANCE.GetAll<AlcoholClass>().Single(c => c.Code == code);

        [Fact]
        public void Fifo_SaleWithoutProducerGoesOverTheClassLayersOfItsProducersInOrder()
        {
            var models = Build(new StrongAlcoholReportBuilder(AlcoholDeclarationVersion.Strong_v11), YearQuarter.SecondQuarter);

            // Cognac of Тверская. Opening layers: producer 03 2,52 (36 pcs of Арагви 0,7 l; it moves in the quarter, so it
            // comes first), producer 02 2,25 (60 - 15 pcs of Кавказ). Known-producer postings of 03 go to its row:
            // 04-02 +1,2 from a supplier, 05-05 +0,07 correction, 05-20 -0,14 transformation (sold), 06-05 -0,28 returned;
            // the credits take 0,42 off 03's first layer, leaving 2,10. The 04-07 sale of Кавказ without producer (50 pcs =
            // 2,5) runs last over the layers of the product's producers: 2,10 of 03, then 0,40 of 02.
            var importer = Row(models, Tverskaya, Cognac, Importer3);
            Assert.Equal(2.52m, importer.InitialBalance);
            Assert.Equal(1.2m, importer.IncomeAmountFromSupplier);
            Assert.Equal(0.14m + 2.10m, importer.SoldAmount);
            Assert.Equal(0.28m, importer.ReturnedToSupplierAmount);
            Assert.Equal(1.27m, importer.FinalBalance);

            var producer = Row(models, Tverskaya, Cognac, Producer2);
            Assert.Equal(2.25m, producer.InitialBalance);
            Assert.Equal(0.4m, producer.SoldAmount);
            Assert.Equal(1.85m, producer.FinalBalance);

            Assert.DoesNotContain(models[Tverskaya].TurnoverRecords, r => r.Producer == null);

            // 04-03 a sale of 60 pcs of Арагви (4,2) with its producer 03 takes both of 03's layers (2,52 and 1,2) and leaves 03
            // short by 0,48; so the sale without producer finds 2,25 of 02 only, and its 0,25 left goes to the row without producer.
            Environment.SetEnvironmentVariable("BRAROVO_DATA", Start.Data("data-short.xml", root => root.Add(new XElement("posting",
                new XAttribute("date", "2026-04-03"), new XAttribute("store", "33333333-0000-0000-0000-000000000001"),
                new XAttribute("product", "77777777-0000-0000-0000-000000000003"), new XAttribute("producer", Importer3),
                new XAttribute("type", "SESSION_WRITEOFF"), new XAttribute("qty", "-60")))));
            try
            {
                models = Build(new StrongAlcoholReportBuilder(AlcoholDeclarationVersion.Strong_v11), YearQuarter.SecondQuarter);
            }
            finally
            {
                Environment.SetEnvironmentVariable("BRAROVO_DATA", null);
            }
            Assert.Equal(4.2m + 0.14m, Row(models, Tverskaya, Cognac, Importer3).SoldAmount);
            Assert.Equal(2.25m, Row(models, Tverskaya, Cognac, Producer2).SoldAmount);
            Assert.Equal(0.25m, models[Tverskaya].TurnoverRecords.Single(r => r.AlcoholClass.Code == Cognac && r.Producer == null).SoldAmount);
        }

        [Fact]
        public void TurnoverTotals_OfARow_LastDayCountsWhole()
        {
            var row = Row(Build(new StrongAlcoholReportBuilder(AlcoholDeclarationVersion.Strong_v11), YearQuarter.SecondQuarter),
                Tverskaya, Vodka, Producer1);

            // Q1: +120 -50 -20 pcs = 50 pcs.
            Assert.Equal(2.5m, row.InitialBalance);
            Assert.Equal(0m, row.PurchasingTotal);
            // 04-15 +2, 05-12 +1 (sales return), 06-10 +1 pcs; the 06-11 posting of 0 pcs counts nothing.
            Assert.Equal(0.2m, row.ReturnedAmount);
            // 06-02 disassembly +1 pc.
            Assert.Equal(0.05m, row.OtherIncomeAmount);
            // 04-22 outgoing invoice to a customer 6 pcs, 06-30 21:30 session 5 pcs.
            Assert.Equal(0.55m, row.SoldAmount);
            // 04-20 write-off 1, 05-06 shortage 2, 06-01 production 3 pcs.
            Assert.Equal(0.3m, row.OtherOutcomeAmount);
            // 04-10 returned to the producer 10 pcs.
            Assert.Equal(0.5m, row.ReturnedToSupplierAmount);
            // 50 - 22 pcs.
            Assert.Equal(1.4m, row.FinalBalance);
        }

        [Fact]
        public void TurnoverTotals_IncomesBySupplierTypeAndInternalMoves()
        {
            var v11 = Build(new StrongAlcoholReportBuilder(AlcoholDeclarationVersion.Strong_v11), YearQuarter.FirstQuarter);

            Assert.Equal(6m, Row(v11, Tverskaya, Vodka, Producer1).IncomeAmountFromProducer);            // 120 pcs from the producer
            Assert.Equal(1m, Row(v11, Tverskaya, Vodka, Producer1).InternalOutcomeAmount);               // 20 pcs to Арбат
            Assert.Equal(1m, Row(v11, Arbat, Vodka, Producer1).InternalIncomeAmount);                    // 20 pcs from Тверская
            Assert.Equal(3m, Row(v11, Tverskaya, Cognac, Producer2).IncomeAmountFromSupplier);           // 60 pcs from a supplier
            Assert.Equal(2.52m, Row(v11, Tverskaya, Cognac, Importer3).IncomeAmountImported);            // 36 pcs from the importer
            Assert.Empty(v11[Arbat].IncomeRecords);                                                      // no income line from an own store

            // Form 7 has no import column: the importer's delivery counts as from a supplier.
            var v37 = Row(Build(new StrongAlcoholReportBuilder(AlcoholDeclarationVersion.Strong_v37), YearQuarter.FirstQuarter),
                Tverskaya, Cognac, Importer3);
            Assert.Equal(0m, v37.IncomeAmountImported);
            Assert.Equal(2.52m, v37.IncomeAmountFromSupplier);
        }

        [Fact]
        public void WriteOffsToSales_MovesWriteOffShortageAndProductionToSold()
        {
            var models = Build(new StrongAlcoholReportBuilder(AlcoholDeclarationVersion.Strong_v11), YearQuarter.SecondQuarter, true);

            var row = Row(models, Tverskaya, Vodka, Producer1);
            Assert.Equal(0.55m + 0.3m, row.SoldAmount);
            Assert.Equal(0m, row.OtherOutcomeAmount);
            Assert.Equal(1.4m, row.FinalBalance);
            // An incoming correction (05-05 +1 pc of Арагви) stays other income.
            Assert.Equal(0.07m, Row(models, Tverskaya, Cognac, Importer3).OtherIncomeAmount);
        }

        [Fact]
        public void SetInitialBalance_SavedPositiveBalancesReplaceTheServers()
        {
            var jurPerson = WineCellar;
            var builder = new StrongAlcoholReportBuilder(AlcoholDeclarationVersion.Strong_v11);
            builder.SetInitialBalance(new Dictionary<AlcoholClassWithDepartmentGroupingSet, Dictionary<User, decimal>>
            {
                [new AlcoholClassWithDepartmentGroupingSet(jurPerson.Departments.Single(d => d.Id == Tverskaya), Class(Vodka))] =
                    new Dictionary<User, decimal> { [User(Producer1)] = 3m, [User(Importer3)] = -1m }
            });
            var models = Build(builder, YearQuarter.SecondQuarter);

            var row = Row(models, Tverskaya, Vodka, Producer1);
            Assert.Equal(3m, row.InitialBalance);               // not the server's 2,5
            Assert.Equal(3m - 1.1m, row.FinalBalance);          // the quarter's moves: -1,1
            Assert.DoesNotContain(models[Tverskaya].TurnoverRecords, r => r.AlcoholClass.Code == Vodka && r.Producer?.Id == Guid.Parse(Importer3));
            Assert.Equal(0.6m, Row(models, Arbat, Vodka, Producer1).InitialBalance);   // other departments keep the server's
        }
    }
}
