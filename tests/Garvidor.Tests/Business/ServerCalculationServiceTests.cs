using System;
using System.Linq;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.Business.TTSEngine;
using Microsoft.Win32;
using Npgsql;
using Xunit;

namespace Garvidor.Tests.Business
{
    /// <summary>
    /// 050 ServerCalculationService through 048's CalculateAssessment: a TTS vehicle goes the TTS path
    /// (048's CyriTorCalculationEngine on 052 with TTSData's data directory, which the registry setting
    /// CyriTorDataPath names), the totals come back into the document and the calculation history is saved;
    /// the Estimorph (ZendarexSource) output becomes the alternative-part records that go to the engine.
    /// </summary>
    [Collection("Database")]
    public class ServerCalculationServiceTests
    {
        private const string DatabaseSettings = @"Software\Garvidor\Enterprise\CurrentVersion\Database";

        private static AssessmentDocument NewTTSAssessment()
        {
            AssessmentDocument doc = (AssessmentDocument)AssessmentServiceCommon.CreateBlankAssessment("S42", "ORIG", "C1", null, null, new DateTime(2020, 1, 2));
            DamageEstimate estimate = (DamageEstimate)doc.Root.AddAssociated("DamageEstimate");
            ATModel model = (ATModel)estimate.AddAssociated("Model", new ATModel());
            model.ManufacturerName = "ROVER";
            model.ModelName = "R25";
            model.ProjectReference = "P1";
            model.TTSReference = "P1";
            model.PaintFinish = PaintFinishEnum.ClearOverBase;
            model.VehicleType = VehicleTypeEnum.TTSCar;
            Rate rate = (Rate)estimate.AddAssociated("Rate");
            rate.LabourRate = (Currency)30.0;
            rate.PaintRate = (Currency)40.0;
            Repair door = (Repair)estimate.AddAssociated("Repair");
            door.TTSReference = "DOOR01";
            door.Description = "Front door";
            door.RepairMethod = RepairMethodEnum.Renew_E;
            door.Posn = 7;
            door.GXCoordinates = "DR-100";
            return doc;
        }

        [Fact]
        public void CalculateAssessment_ATTSVehicleIsCalculatedByTheTTSEngineAndItsHistorySaved()
        {
            object previous = Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + DatabaseSettings, "CyriTorDataPath", null);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(DatabaseSettings))
                key.SetValue("CyriTorDataPath", TTSData.Directory);
            try
            {
                AssessmentDocument doc = NewTTSAssessment();
                Guid snapshot = Guid.NewGuid();

                CalculationResult result = new ServerCalculationService().CalculateAssessment(Guid.NewGuid(), snapshot, doc, null);

                Assert.Equal(CalculationReturn.OK, result.CalculationReturn);
                Calculation calc = ((Assessment)doc.Root).DamageEstimate.Calculation[0];
                Assert.Equal(250, (double)((ValidPart)calc.Part[0]).Amount, 2);
                // part 250, labour 178 (MET 42 min, panel 96, paint 120 and corrosion protection 30 at 30/40 an hour, job allowance),
                // paint materials 25; VAT 20 %
                Assert.Equal(543.6, (double)calc.GrandTotalIncludingVAT, 2);
                Assert.Equal(90.6, (double)calc.VATAmt, 2);
                Assert.Equal(1, result.CalculationHistory.CalculationType);
                using (NpgsqlConnection c = new NpgsqlConnection("Host=localhost;Username=postgres;Password=postgres;Database=enterprise"))
                {
                    c.Open();
                    using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT assessmentnumber FROM calculationhistory WHERE snapshotid = @s", c))
                    {
                        cmd.Parameters.AddWithValue("s", snapshot.ToByteArray());
                        Assert.Equal("S42", cmd.ExecuteScalar());
                    }
                }
            }
            finally
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(DatabaseSettings))
                {
                    if (previous == null)
                        key.DeleteValue("CyriTorDataPath", false);
                    else
                        key.SetValue("CyriTorDataPath", previous);
                }
            }
        }
            [Fact]
        public void EstimorphPartsList_ReadsTheEstimorphOutputIntoAlternativePartRecords()
        {
            Guid supplier = Guid.NewGuid();
            using (NpgsqlConnection c = new NpgsqlConnection("Host=localhost;Username=postgres;Password=postgres;Database=enterprise"))
            {
                c.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand("INSERT INTO partsupplier (obid, code, reference) VALUES (@o, '17', 'SUP1')", c))
                {
                    cmd.Parameters.AddWithValue("o", supplier.ToByteArray());
                    cmd.ExecuteNonQuery();
                }
                try
                {
                    string output = "<AssessmentInfo><PartList>" +
                        "<Part><GuideNb>120</GuideNb><Description>Door</Description><PartNb>DR100</PartNb><SelectionIndicator>X</SelectionIndicator><Price>250.00</Price></Part>" +
                        "<Part><GuideNb>120</GuideNb><Description>Door</Description><PartNb>AL200</PartNb><SupplierCode>SUP1</SupplierCode><SelectionIndicator>S</SelectionIndicator><Price>180.50</Price></Part>" +
                        "<Part><GuideNb>130</GuideNb><Description>Wing</Description><PartNb>WG300</PartNb><SupplierCode>OTHER</SupplierCode><SelectionIndicator>S</SelectionIndicator><Price>90</Price></Part>" +
                        "</PartList></AssessmentInfo>";
                    string output90 = ("70    " + "DOOR".PadRight(20) + "DR100".PadRight(18)).PadRight(128);
                    EstimorphPartsList parts = new EstimorphPartsList();
                    parts.ManufDatCode = "AB12";

                    Assert.Equal(3, parts.LoadFromXML(output, output90));

                    P8003Collection records = parts.GetAsP8003Collection();
                    Assert.Equal(1, records.Count);
                    Assert.Equal("AL200".PadRight(18), records[0].PartNumber);
                    Assert.Equal(17, records[0].SupplierCode);
                    Assert.Equal(180.5, records[0].PartPrice, 2);
                    Assert.Equal("DR100".PadRight(18), records[0].OEMPartNumber);
                    Assert.Equal(250, records[0].OEMPartPrice, 2);
                    Assert.Equal(120, records[0].GuideNumber);
                }
                finally
                {
                    using (NpgsqlCommand cmd = new NpgsqlCommand("DELETE FROM partsupplier WHERE obid = @o", c))
                    {
                        cmd.Parameters.AddWithValue("o", supplier.ToByteArray());
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        [Fact]
        public void EstimorphPartsList_RestoresTheLeadingZerosThatEstimorphStripsFromTheOEMPartNumber()
        {
            string output = "<AssessmentInfo><PartList>" +
                "<Part><GuideNb>120</GuideNb><Description>Door</Description><PartNb>12345</PartNb><SelectionIndicator>X</SelectionIndicator><Price>250</Price></Part>" +
                "<Part><GuideNb>120</GuideNb><Description>Door</Description><PartNb>AL200</PartNb><SupplierCode>NOSUCH</SupplierCode><SelectionIndicator>S</SelectionIndicator><Price>180</Price></Part>" +
                "</PartList></AssessmentInfo>";
            string output90 = ("70    " + "DOOR".PadRight(20) + "0012345".PadRight(18)).PadRight(128);
            EstimorphPartsList parts = new EstimorphPartsList();
            parts.ManufDatCode = "AB12";
            parts.LoadFromXML(output, output90);

            Assert.Equal("0012345".PadRight(18), parts.GetAsP8003Collection()[0].OEMPartNumber);
        }
    }
}
