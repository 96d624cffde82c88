using System;
using System.Linq;
using System.Text;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Entities;
using Xunit;

namespace Garvidor.Tests.Business
{
    /// <summary>
    /// 050 ServerCalculationService through 048 on the engine path: a MACE vehicle is written as X-records by 068 and
    /// handed to the LanteTro engine (its plain stand-in, which calculates nothing), and the calculation history saved.
    /// </summary>
    [Collection("Database")]
    public class EngineCalculationTests
    {
        internal static AssessmentDocument NewMaceAssessment()
        {
            AssessmentDocument doc = (AssessmentDocument)AssessmentServiceCommon.CreateBlankAssessment("S43", "ORIG", "C1", null, null, new DateTime(2020, 1, 2));
            Assessment assessment = (Assessment)doc.Root;
            assessment.AddAssociated("Claim");
            assessment.AddAssociated("Policy");
            ((WorkProvider)assessment.AddAssociated("WorkProvider")).Code = 42;
            Vehicle vehicle = (Vehicle)assessment.AddAssociated("Vehicle");
            vehicle.Registration = "AB12CDE";
            vehicle.GearBox = VehicleGearBoxEnum.Manual;
            foreach (VehicleCheckEnum check in new[] { VehicleCheckEnum.StdDamageCondition01, VehicleCheckEnum.StdDamageCondition02 })
                ((VehicleCheck)vehicle.AddAssociated("VehicleCheck", typeof(VC_Lookup))).VCType = check;
            foreach (VehicleCheckEnum check in new[] { VehicleCheckEnum.StdConditionRemarks, VehicleCheckEnum.StdConditionPreAccident, VehicleCheckEnum.StdOverallTyreCondition, VehicleCheckEnum.StdTyres })
                ((VehicleCheck)vehicle.AddAssociated("VehicleCheck", typeof(VC_StringDesc))).VCType = check;
            Salvage salvage = (Salvage)vehicle.AddAssociated("Salvage");
            salvage.CashInLieuFlag = false;
            salvage.ValueAgreedFlag = true;
            DamageEstimate estimate = (DamageEstimate)assessment.AddAssociated("DamageEstimate");
            MACEModel model = (MACEModel)estimate.AddAssociated("Model", typeof(MACEModel));
            model.VehicleType = VehicleTypeEnum.AXMaceCar;
            model.ManufDatCode = "AB12";
            Rate rate = (Rate)estimate.AddAssociated("Rate");
            rate.LabourRate = (Currency)30.0;
            rate.PaintRate = (Currency)40.0;
            Repair door = (Repair)estimate.AddAssociated("Repair");
            door.GuideNumber = 120;
            door.Description = "Front door";
            door.RepairMethod = RepairMethodEnum.Renew_E;
            door.PriceAmt = (Currency)250.0;
            door.OperationType = 'G';
            return doc;
        }

        [Fact]
        public void CalculateAssessment_AMaceVehicleGoesToTheLanteTroEngineAsXRecordsFromTheInput()
        {
            AssessmentDocument doc = NewMaceAssessment();

            CalculationResult result = new ServerCalculationService().CalculateAssessment(Guid.NewGuid(), Guid.NewGuid(), doc, null);

            Assert.Equal(CalculationReturn.OK, result.CalculationReturn);
            Assert.Equal(2, result.CalculationHistory.CalculationType);
            // what was handed to the engine: the X1 header (assessment, dat code, labour and paint rate) and an X4 repair
            string input = Encoding.GetEncoding(1252).GetString(result.CalculationHistory.InputData);
            string x1 = input.Substring(0, 128);
            Assert.StartsWith("X1", x1);
            Assert.Equal("S43", x1.Substring(13, 10).Trim());
            Assert.Equal("AB12", x1.Substring(23, 4));
            Assert.Equal("03000", x1.Substring(67, 5));
            Assert.Equal("04000", x1.Substring(82, 5));
            Assert.Contains("X4    2E  0120", input);
            // the engine's answer comes back closed by 048's end record
            Assert.StartsWith("99", Encoding.ASCII.GetString(result.CalculationHistory.Output90Data));
        }

        [Fact]
        public void CalculateAssessment_AManualVehicleTakesTheLargerExcessOffTheGrandTotal()
        {
            AssessmentDocument doc = NewMaceAssessment();
            DamageEstimate estimate = ((Assessment)doc.Root).DamageEstimate;
            ((MACEModel)estimate.Model).ManualVehicleType = "PC";
            Calculation calc = (Calculation)estimate.AddAssociated("Calculation");
            calc.CalculationType = CalculationTypeEnum.Normal;
            calc.VATPcnt = 20;
            calc.SubTotalLabourAmt = (Currency)0.0;
            GeneralCosts general = (GeneralCosts)calc.AddAssociated("GeneralCosts");
            general.TotalPartsAmt = general.BettermentDedPartsAmt = (Currency)0.0;
            PaintCosts paint = (PaintCosts)calc.AddAssociated("PaintCosts");
            paint.TotalPaintAmt = paint.BettermentDedPaintAmt = (Currency)0.0;
            // a voluntary excess (block 08) of 100 and an aggregate limit (block 07) of 10 % of the total
            IDBlockCode voluntary = (IDBlockCode)estimate.Rate.AddAssociated("IDBlockCode");
            voluntary.BlockCode = 8;
            voluntary.Value = 100;
            IDBlockCode aggregate = (IDBlockCode)estimate.Rate.AddAssociated("IDBlockCode");
            aggregate.BlockCode = 7;
            aggregate.Value = 10;
            MemorySettingsProvider settings = new MemorySettingsProvider();
            settings["ManualCalculationType"] = "Simple";
            ConfigManager.Reset(new ISettingsProvider[] { settings }.Concat(ConfigRegistry.GetRootFactory().GetProviders("file:Garvidor.Tests.Settings.xml")).ToArray());
            try
            {
                Assert.Equal(CalculationReturn.OK, new ServerCalculationService().CalculateAssessment(Guid.NewGuid(), Guid.NewGuid(), doc, null).CalculationReturn);
            }
            finally
            {
                ConfigManager.Reset(null);
            }

            // the door's 250 and 20 % VAT make 300; the voluntary 100 is larger than the aggregate 30 and comes off it
            Calculation result = estimate.Calculation[0];
            Assert.Equal(300, (double)result.GrandTotalIncludingVAT, 2);
            Assert.Equal(-100, (double)result.ExcessAmt, 2);
            Assert.Equal(200, (double)result.GrandTotalAfterExcessAmt, 2);
        }
    }
}
