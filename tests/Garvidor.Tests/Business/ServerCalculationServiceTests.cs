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
    /// CyriTorDataPath names), the totals come back into the document and the calculation history is saved.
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
    }
}
