using System.Linq;
using Garvidor.Enterprise.Business.TTSEngine;
using Garvidor.Enterprise.Entities;
using Xunit;

namespace Garvidor.Tests.Business.TTSEngine
{
    /// <summary>
    /// 052 TTS engine on the data directory of TTSData (TTSCore.vdb and the zipped project P1), with
    /// the paintlib stand-in beside the library.
    /// </summary>
    [Collection("Database")]
    public class TTSCalculatorTests
    {
        [Fact]
        public void Validate_RejectsASubPanelListedBesideItsAssembly()
        {
            TTSCalculator calculator = new TTSCalculator(TTSData.Directory);
            RepairLine door = TTSData.Line("DOOR01", RepairActionEnum.Renew);
            RepairLine skin = TTSData.Line("SKIN01", RepairActionEnum.Renew);

            ValidationItem[] items = calculator.Validate(TTSData.NewEstimate(door, skin));

            ValidationItem subPanel = items.Single(i => i.ValidationReason == ValidationReason.AssemblySubPanel);
            Assert.Same(door, subPanel.TriggerRepair);
            Assert.Same(skin, subPanel.RemoveRepairs[0]);
            ValidationItem completed = items.Single(i => i.ValidationReason == ValidationReason.CompletedAssembly);
            Assert.Equal("Front door", ((RepairLine)completed.AddRepairs[0]).Description);
            Assert.Empty(calculator.Validate(TTSData.NewEstimate(TTSData.Line("DOOR01", RepairActionEnum.Renew))));
        }

        [Fact]
        public void ProcessValidationItems_RemovesTheListedRepairsFromTheEstimate()
        {
            RepairLine door = TTSData.Line("DOOR01", RepairActionEnum.Renew);
            RepairLine skin = TTSData.Line("SKIN01", RepairActionEnum.Renew);
            TTSEstimate estimate = TTSData.NewEstimate(door, skin);
            ValidationItem item = new ValidationItem(door, ValidationReason.AssemblySubPanel);
            item.RemoveRepairs.Add(skin);

            new TTSCalculator(TTSData.Directory).ProcessValidationItems(estimate, new[] { item });

            Assert.Same(door, estimate.RepairLine.Cast<RepairLine>().Single());
        }

        [Fact]
        public void Calculate_ComputesRepairPaintAndBlendTimesAndTotals()
        {
            RepairLine door = TTSData.Line("DOOR01", RepairActionEnum.Renew);
            door.PartManufacturer = 7;
            door.PartNumber = "DR-100";
            TTSEstimate estimate = TTSData.NewEstimate(door, TTSData.Line("WING01", RepairActionEnum.Blend), TTSData.Line("BUMP01", RepairActionEnum.Repair));

            new TTSCalculator(TTSData.Directory).Calculate(estimate);

            ATCalculation calc = estimate.ATCalculation;
            ATLabour doorLabour = calc.ATLabour.Cast<ATLabour>().Single(l => l.Reference == "DOOR01" && l.LabourType == LabourTypeEnum.TTS);
            Assert.Equal(42, doorLabour.METTime);
            Assert.Equal(96, doorLabour.PanelTime);
            Assert.Equal(120, calc.ATLabour.Cast<ATLabour>().Single(l => l.Reference == "DOOR01" && l.LabourType == LabourTypeEnum.TTSPaint).PaintTime);
            Assert.Equal(30, calc.ATLabour.Cast<ATLabour>().Single(l => l.Reference == "WING01" && l.LabourType == LabourTypeEnum.TTSBlend).PaintTime);
            Assert.Equal(24, calc.ATLabour.Cast<ATLabour>().Single(l => l.Reference == "BUMP01").PaintTime, 6);
            double[] totals = new[] { LabourTotalTypeEnum.MET, LabourTotalTypeEnum.Panel, LabourTotalTypeEnum.Paint, LabourTotalTypeEnum.CorrosionProtection, LabourTotalTypeEnum.JobAllowance, LabourTotalTypeEnum.Total }
                .Select(t => calc.ATLabourTotal.Cast<ATLabourTotal>().Single(l => l.TotalType == t).TotalTime).ToArray();
            Assert.Equal(new double[] { 42, 96, 174, 30, 30, 372 }, totals);
            Assert.Equal("7.1", calc.TTSVersion);
            // labour 21 + 48 + 116 + 20 + 15, part 250, paint materials 5 + 2 * (10 + 3 + 5) panel sizes, VAT 20 %
            Assert.Equal(220, calc.TotalCosts.Labour, 2);
            Assert.Equal(250, calc.TotalCosts.Parts, 2);
            Assert.Equal(41, calc.TotalCosts.PaintMaterials, 2);
            Assert.Equal(102.2, calc.TotalCosts.VAT, 2);
            Assert.Equal(613.2, calc.TotalCosts.Total, 2);
        }

        [Fact]
        public void Calculate_CostsThePartsAtPriceTimesQuantity()
        {
            RepairLine door = TTSData.Line("DOOR01", RepairActionEnum.Renew);
            door.PartManufacturer = 7;
            door.PartNumber = "DR-100";
            door.Quantity = 2;
            TTSEstimate estimate = TTSData.NewEstimate(door);

            new TTSCalculator(TTSData.Directory).Calculate(estimate);

            Assert.Equal(500, ((ATPart)estimate.ATCalculation.ATPart[0]).TotalAmount, 2);
            Assert.Equal(500, estimate.ATCalculation.TotalCosts.Parts, 2);
        }

        [Fact]
        public void Calculate_TakesTheOpinionPriceAndAddsTheOpinionTime()
        {
            RepairLine door = TTSData.Line("DOOR01", RepairActionEnum.Renew);
            door.OpinionFlags = OpinionFlagsEnum.Price | OpinionFlagsEnum.MET;
            door.OpinionAmount = 300;
            door.OpinionMET = 12;
            TTSEstimate estimate = TTSData.NewEstimate(door);

            new TTSCalculator(TTSData.Directory).Calculate(estimate);

            ATPart part = (ATPart)estimate.ATCalculation.ATPart[0];
            Assert.True(part.IsOpinion);
            Assert.Equal(300, estimate.ATCalculation.TotalCosts.Parts, 2);
            ATLabourTotal met = estimate.ATCalculation.ATLabourTotal.Cast<ATLabourTotal>().Single(l => l.TotalType == LabourTotalTypeEnum.MET);
            Assert.Equal(12, met.Opinion);
            Assert.Equal(54, met.TotalTime);
            Assert.Equal(12, estimate.ATCalculation.ATLabour.Cast<ATLabour>().Single(l => l.LabourType == LabourTypeEnum.Opinion).METTime);
        }

        [Fact]
        public void UnknownProjectAndBadBillingData_AreRefused()
        {
            TTSEstimate estimate = TTSData.NewEstimate(TTSData.Line("DOOR01", RepairActionEnum.Renew));
            estimate.ATModel.ProjectReference = "P9";
            Assert.Throws<TTSEngineException>(() => new TTSCalculator(TTSData.Directory).Calculate(estimate));
            Assert.Throws<TTSEngineException>(() => TTSBilling.CreateXRecords(null, "A1", "R25", "O", "C", "1", 0, 0));
            Assert.Throws<TTSEngineException>(() => TTSBilling.CreateXRecords("C1", "A1", "R25", "O", "C", "1", 100, 0));
        }

        [Fact]
        public void CreateXRecords_WritesTheX1XGA4AndXGO2BillingRecords()
        {
            string records = TTSBilling.CreateXRecords("C12345", "A000000042", "R25", "ORIG", "CREATOR", "7.1", 3, 2);

            Assert.Equal(3 * 128, records.Length);
            Assert.Equal("X1    1C12345A000000042R25   ", records.Substring(0, 29));
            Assert.Equal('9', records[95]);
            Assert.Equal("XG    2A4", records.Substring(128, 9));
            Assert.Equal("ORIG    CREATOR ", records.Substring(128 + 102, 16));
            Assert.Equal("XG    3O2" + new string(' ', 6) + "7.1   " + new string(' ', 12) + "0302", records.Substring(256, 37));
        }
    }
}
