using System;
using System.Linq;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Business.TTSEngine;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Mappers.TTSMappers;
using Garvidor.Tests.Business.TTSEngine;
using Xunit;

namespace Garvidor.Tests.Mappers
{
    /// <summary>
    /// 066 TTS mappers: an assessment with a TTS (CyriTor) model and repairs goes to the engine, is
    /// calculated by 052 on TTSData's data directory and comes back as the document's calculation.
    /// </summary>
    [Collection("Database")]
    public class TTSMappersTests
    {
        private static AssessmentDocument NewCyriTorAssessment()
        {
            AssessmentDocument doc = (AssessmentDocument)AssessmentServiceCommon.CreateBlankAssessment("A42", "ORIG", "C1", null, null, new DateTime(2020, 1, 2));
            DamageEstimate estimate = (DamageEstimate)doc.Root.AddAssociated("DamageEstimate");
            ATModel model = (ATModel)estimate.AddAssociated("Model", new ATModel());
            model.ManufacturerName = "ROVER";
            model.ModelName = "R25";
            model.ProjectReference = "P1";
            model.TTSReference = "P1";
            model.PaintFinish = PaintFinishEnum.ClearOverBase;
            model.VehicleType = VehicleTypeEnum.AXMaceCar;
            Rate rate = (Rate)estimate.AddAssociated("Rate");
            rate.LabourRate = (Currency)30.0;
            rate.PaintRate = (Currency)40.0;
            AddRepair(estimate, "DOOR01", "Front door", RepairMethodEnum.Renew_E).Posn = 7;
            estimate.Repair[0].GXCoordinates = "DR-100";
            AddRepair(estimate, "WING01", "Front wing", RepairMethodEnum.Repair_I);
            AddRepair(estimate, "BUMP01", "Front bumper", RepairMethodEnum.Repair_N);
            return doc;
        }

        private static Repair AddRepair(DamageEstimate estimate, string reference, string description, RepairMethodEnum method)
        {
            Repair repair = (Repair)estimate.AddAssociated("Repair");
            repair.TTSReference = reference;
            repair.Description = description;
            repair.RepairMethod = method;
            return repair;
        }

        [Fact]
        public void EstimateMapper_MapsTheAssessmentToTheEngineAndTheCalculationBack()
        {
            AssessmentDocument doc = NewCyriTorAssessment();
            TTSEstimate estimate = new TTSEstimate();

            EstimateMapper.MapDocumentToEstimate(doc, estimate, TTSData.Directory);

            Assert.Equal("A42", estimate.AssessmentNumber);
            Assert.Equal(new[] { RepairActionEnum.Renew, RepairActionEnum.Blend, RepairActionEnum.Repair }, estimate.RepairLine.Select(l => l.RepairAction).ToArray());
            Assert.Equal(7, estimate.RepairLine.First().PartManufacturer);
            Assert.Equal(40, estimate.Rates.PaintLabour);
            Assert.Equal(20, estimate.Rates.VATPercentLabour);
            Assert.Equal("1.4", estimate.ATVehicle.EngineSize);
            Assert.Equal(VATRegistrationEnum.Yes, estimate.VATRegistered);

            new TTSCalculator(TTSData.Directory).Calculate(estimate);
            EstimateMapper.MapEstimateToDocument(estimate, doc, TTSData.Directory);

            Calculation calc = (Calculation)((Assessment)doc.Root).DamageEstimate.Calculation[0];
            Assert.Equal(613.2, (double)calc.GrandTotalIncludingVAT, 2);
            Assert.Equal(102.2, (double)calc.VATAmt, 2);
            Assert.Equal("ROVER", calc.ManufacturerText);
            CalculationItem[] items = calc.CalculationItem.Cast<CalculationItem>().ToArray();
            Assert.Equal(5, ((Labour)items.Single(i => i.DescriptionText == "Job Allowance")).WUCount);
            Assert.Equal(RepairMethodEnum.SpotRepair_LS, items.Single(i => i.DescriptionText == "Blend Front wing").RepairMethod);
            Assert.Equal(250, (double)((ValidPart)calc.Part[0]).Amount, 2);
            Assert.Equal(new[] { RepairMethodEnum.Renew_E, RepairMethodEnum.Repair_I, RepairMethodEnum.Repair_N },
                ((Assessment)doc.Root).DamageEstimate.Repair.Select(r => r.RepairMethod).ToArray());
        }

        [Fact]
        public void CyriTorToMACEMapper_ReplacesTheTTSModelByAMACEModel()
        {
            AssessmentDocument doc = NewCyriTorAssessment();
            Assert.True(CyriTorToMACEMapper.IsCyriTorJob(doc));

            EntityDocument mace = null;
            CyriTorToMACEMapper.MapCyriTorToMACE(doc, ref mace);

            Assert.IsType<Download_AssessmentDocument>(mace);
            MACEModel model = (MACEModel)((Assessment)mace.Root).DamageEstimate.Model;
            Assert.Equal("R25", model.ModelName);
            Assert.Equal("ClearOverBase", model.Paint);
            Assert.Equal(VehicleTypeEnum.AXMaceCar, model.VehicleType);
            Assert.False(CyriTorToMACEMapper.IsCyriTorJob(mace));
        }
    }
}
