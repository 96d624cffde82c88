using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.Persistence;
using Npgsql;
using Xunit;

namespace Garvidor.Tests.Business
{
    /// <summary>
    /// 048's part-price substitutors: from the engine's Output-90 parts and their own source, each builds the P8003
    /// records (part, price, supplier) that it hands to the LanteTro engine for the second calculation.
    /// </summary>
    [Collection("Database")]
    public class PartSubstitutionTests
    {
        private const string Db = "Host=localhost;Username=postgres;Password=postgres;Database=enterprise";

        // an Output-90 part line (record 70): guide number, description, part number, price in cents
        private static string Part70(string guide, string description, string partNumber, int cents)
        {
            return ("70" + guide + description.PadRight(20) + partNumber.PadRight(18) + cents.ToString().PadLeft(9, '0')).PadRight(128);
        }

        private static MemoryStream Output90(params string[] lines)
        {
            return new MemoryStream(Encoding.ASCII.GetBytes(string.Concat(lines)));
        }

        private static void Sql(string sql, params object[] values)
        {
            using (NpgsqlConnection c = new NpgsqlConnection(Db))
            {
                c.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql, c))
                {
                    for (int i = 0; i < values.Length; i++)
                        cmd.Parameters.AddWithValue("p" + i, values[i]);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void SalvagePartList_HandsOnTheSalvagePartsAtTheirNetPriceWithMarkUpBesideTheOEMPart()
        {
            AssessmentDocument doc = EngineCalculationTests.NewMaceAssessment();
            Repair door = ((Assessment)doc.Root).DamageEstimate.Repair[0];
            SalvagePart used = (SalvagePart)door.AddAssociated("SalvagePart");
            used.ReplacementType = PartTypeEnum.SecondHand;
            used.PartNumber = "SH-DR100";
            used.OEMPartNumber = "DR100";
            used.Amount = (Currency)200.0;
            used.DiscountPC = (Currency)10.0;
            used.MarkUP = (Currency)5.0;
            // an inserted part the salvage service has not confirmed is left out
            SalvagePart inserted = (SalvagePart)door.AddAssociated("SalvagePart");
            inserted.ReplacementType = PartTypeEnum.Inserted;
            inserted.ConfirmationStatus = -1;
            inserted.PartNumber = "IN-DR100";
            inserted.Amount = (Currency)50.0;

            SalvagePartList parts = new SalvagePartList();
            Assert.Equal(1, parts.Load(doc, Output90(Part70("0120", "DOOR", "DR100", 25000), Part70("0130", "WING", "WG300", 9000))));

            P8003Record record = parts.P8003Collection[0];
            Assert.Equal("SH-DR100".PadRight(18), record.PartNumber);
            Assert.Equal(903, record.SupplierCode);   // second hand: 'C'
            Assert.Equal(190, record.PartPrice, 2);   // 200 less 10 %, plus 5 % of 200
            Assert.Equal("DR100".PadRight(18), record.OEMPartNumber);
            Assert.Equal(250, record.OEMPartPrice, 2);
        }

        [Fact]
        public void AlternativePricePartList_TakesTheSuppliersLatestEffectivePriceForTheOutput90Parts()
        {
            Guid supplier = Guid.NewGuid();
            Sql("INSERT INTO partsupplier (obid, code, applydiscount, applyconversion, useoemprices) VALUES (@p0, '17', 0, 0, 0)", supplier.ToByteArray());
            DateTime now = DateTime.Now;
            foreach (object[] row in new[] { new object[] { "DR100", 200.0, now.AddDays(-30) }, new object[] { "DR100", 180.0, now.AddDays(-1) }, new object[] { "DR100", 150.0, now.AddDays(5) } })
                Sql("INSERT INTO alternativepricelist (obid, partnumber, partprice, effectivedate, partsupplier_fk) VALUES (@p0, @p1, @p2, @p3, @p4)",
                    Guid.NewGuid().ToByteArray(), row[0], row[1], row[2], supplier.ToByteArray());
            try
            {
                AssessmentDocument doc = EngineCalculationTests.NewMaceAssessment();
                PartSupplier priceList = new PartSupplier();
                priceList.OID = new OID(supplier);
                priceList.Code = "17";
                priceList.UseOEMPrices = false;
                ((Assessment)doc.Root).PriceList = priceList;
                using (OraclePersistence persistence = new OraclePersistenceWrapper(OraclePersistenceTests.ConnectionString, "DSL_NET"))
                {
                    AlternativePricePartList parts = new AlternativePricePartList(persistence);
                    parts.OriginalPartList = new List<ValidPart>();
                    parts.Load(doc, Output90(Part70("0120", "DOOR", "DR100", 25000), Part70("0130", "WING", "WG300", 9000)));

                    P8003Collection records = parts.GetParts();
                    Assert.Equal(2, records.Count);
                    Assert.Equal("DR100".PadRight(18), records[0].PartNumber);
                    Assert.Equal(120, records[0].GuideNumber);
                    Assert.Equal(17, records[0].SupplierCode);
                    Assert.Equal(180, records[0].PartPrice, 2);
                    Assert.Equal("WG300".PadRight(18), records[1].PartNumber);
                    Assert.Equal(0, records[1].PartPrice, 2);
                }
            }
            finally
            {
                Sql("DELETE FROM alternativepricelist WHERE partsupplier_fk = @p0", supplier.ToByteArray());
                Sql("DELETE FROM partsupplier WHERE obid = @p0", supplier.ToByteArray());
            }
        }

        [Fact]
        public void AlternativePricePartList_ASupplierDiscountWithAPercentageButNoAmount_KeepsThePartsPrice()
        {
            Guid supplier = Guid.NewGuid();
            Sql("INSERT INTO partsupplier (obid, code, applydiscount, applyconversion, useoemprices, discountpcntg) VALUES (@p0, '17', 1, 0, 0, '10')", supplier.ToByteArray());
            try
            {
                AssessmentDocument doc = EngineCalculationTests.NewMaceAssessment();
                PartSupplier priceList = new PartSupplier();
                priceList.OID = new OID(supplier);
                priceList.Code = "17";
                priceList.ApplyDiscount = true;
                priceList.UseOEMPrices = false;
                ((Assessment)doc.Root).PriceList = priceList;
                using (OraclePersistence persistence = new OraclePersistenceWrapper(OraclePersistenceTests.ConnectionString, "DSL_NET"))
                {
                    AlternativePricePartList parts = new AlternativePricePartList(persistence);
                    parts.OriginalPartList = new List<ValidPart>();
                    parts.Load(doc, Output90(Part70("0120", "DOOR", "DR100", 25000)));

                    P8003Collection records = parts.GetParts();
                    Assert.Equal(1, records.Count);
                    Assert.Equal(250, records[0].PartPrice, 2);
                }
            }
            finally
            {
                Sql("DELETE FROM partsupplier WHERE obid = @p0", supplier.ToByteArray());
            }
        }

        [Fact]
        public void InpartPricePartList_TakesTheInpartPriceOfTheSamePartAndGuideUnderTheInpartSupplier()
        {
            Guid supplier = Guid.NewGuid();
            Sql("INSERT INTO partsupplier (obid, code, description) VALUES (@p0, '55', 'Inpart')", supplier.ToByteArray());
            try
            {
                AssessmentDocument doc = EngineCalculationTests.NewMaceAssessment();
                ValidPart inpart = new ValidPart();
                inpart.PartNumber = "DR100";
                inpart.GuideNumber = 120;
                inpart.DescriptionText = "DOOR";
                inpart.Amount = (Currency)210.0;
                using (OraclePersistence persistence = new OraclePersistenceWrapper(OraclePersistenceTests.ConnectionString, "DSL_NET"))
                {
                    InpartPricePartList parts = new InpartPricePartList(persistence);
                    parts.SubstitutePrices = new List<ValidPart> { inpart };
                    parts.OriginalPartList = new List<ValidPart>();
                    parts.Load(doc, Output90(Part70("0120", "DOOR", "DR100", 25000), Part70("0130", "WING", "WG300", 9000)));

                    P8003Collection records = parts.GetParts();
                    Assert.Equal(2, records.Count);
                    Assert.Equal("DR100".PadRight(18), records[0].PartNumber);
                    Assert.Equal(120, records[0].GuideNumber);
                    Assert.Equal(55, records[0].SupplierCode);
                    Assert.Equal(210, records[0].PartPrice, 2);
                    Assert.Equal("WG300".PadRight(18), records[1].PartNumber);
                    Assert.Equal(130, records[1].GuideNumber);
                }
            }
            finally
            {
                Sql("DELETE FROM partsupplier WHERE obid = @p0", supplier.ToByteArray());
            }
        }

        [Fact]
        public void InpartPricePartList_DividesEachPartsPriceByItsNeededQuantityOnce()
        {
            EntityList<AlternativePriceList> prices = new EntityList<AlternativePriceList>(0);
            foreach (string[] part in new[] { new[] { "DR100", "120", "25000" }, new[] { "WG300", "130", "9000" } })
            {
                AlternativePriceList price = new AlternativePriceList();
                price.PartNumber = part[0];
                price.Reference = part[1];
                price.PartPrice = (Currency)double.Parse(part[2]);
                prices.Add(price);
            }
            ValidPart inpart = new ValidPart();
            inpart.PartNumber = "DR100";
            inpart.GuideNumber = 120;
            inpart.DescriptionText = "DOOR";
            inpart.Amount = (Currency)210.0;
            InpartPricePartList parts = new InpartPricePartList(null);
            parts.r420List = new List<K420Record>
            {
                new K420Record { r420PartNumber = "DR100", r420NeededQuantity = (Currency)2.0 },
                new K420Record { r420PartNumber = "WG300", r420NeededQuantity = (Currency)3.0 }
            };

            parts.CompareCurrentVsSubstPrices(ref prices, new List<ValidPart> { inpart });

            // the door takes the Inpart price, the wing its own in cents, each per one of its needed quantity
            Assert.Equal(105, (double)prices[0].PartPrice, 2);
            Assert.Equal(30, (double)prices[1].PartPrice, 2);
        }
    }
}
