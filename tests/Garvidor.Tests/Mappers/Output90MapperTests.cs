using System.IO;
using System.Linq;
using System.Text;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Mappers;
using Xunit;

namespace Garvidor.Tests.Mappers
{
    public class Output90MapperTests
    {
        // One 128-character Output-90 record: the 18-character key, then each field at its position.
        private static string Record(string blockAndLine, params object[] fieldsAtPositions)
        {
            char[] line = ("K1234301" + blockAndLine + "  ").PadRight(128).ToCharArray();
            for (int i = 0; i < fieldsAtPositions.Length; i += 2)
            {
                string field = (string)fieldsAtPositions[i + 1];
                field.CopyTo(0, line, (int)fieldsAtPositions[i], field.Length);
            }
            return new string(line);
        }

        [Fact]
        public void Read_MapsThePartsAndWorksOutTheVatAndTotalsOfTheCalculation()
        {
            string output90 = string.Join("\r\n",
                Record("42000101", 18, "E  ", 21, "0123", 25, "WING FRONT LEFT     ", 45, "1J0821021         ", 63, "000012000 ", 115, "00100 "),
                Record("21000101", 18, "000012000 ", 28, "000012000 "),
                // total without VAT 150.00 and 20.0 % VAT; the VAT and the total with it are the mapper's to work out
                Record("29000101", 18, "000015000 ", 28, "0200", 32, "000000000 ", 42, "000000000 "),
                Record("99900101"));
            AssessmentDocument document = new AssessmentDocument();
            document.Root.AddAssociated("Claim");
            Output90Mapper mapper = new Output90Mapper();

            mapper.Read(document, new MemoryStream(Encoding.UTF8.GetBytes(output90)), Output90Mapper.MapFlags.Full,
                Output90Mapper.ValueToUseForDeductibles.ComercialValue);

            Calculation calculation = Assert.Single(document.Root.DamageEstimate.Calculation);
            ValidPart part = Assert.IsType<ValidPart>(Assert.Single(calculation.Part));
            Assert.Equal(123, part.GuideNumber);
            Assert.Equal("1J0821021", part.PartNumber.Trim());
            Assert.Equal(120m, (decimal)part.Amount);
            Assert.Equal(120m, (decimal)calculation.GeneralCosts.TotalPartsAmt);
            Assert.Equal(150m, (decimal)calculation.GrandTotalExcludingVAT);
            Assert.Equal(30m, (decimal)calculation.VATAmt);
            Assert.Equal(180m, (decimal)calculation.GrandTotalIncludingVAT);
            Assert.Equal(1, mapper.UnhandledRecords["999/1"]);
        }

        [Fact]
        public void Read_AppliesTheClaimsFixedDeductibleBeforeVat()
        {
            string output90 = Record("29000101", 18, "000015000 ", 28, "0200", 32, "000000000 ", 42, "000000000 ");
            AssessmentDocument document = new AssessmentDocument();
            Claim claim = (Claim)document.Root.AddAssociated("Claim");
            // FIRNumber from position 3: the deductible code (FA, a fixed amount before VAT) and its amount
            claim.FIRNumber = "000FA    0000050000000000000000".Substring(0, 30);

            new Output90Mapper().Read(document, new MemoryStream(Encoding.UTF8.GetBytes(output90)), Output90Mapper.MapFlags.Full,
                Output90Mapper.ValueToUseForDeductibles.ComercialValue);

            Calculation calculation = document.Root.DamageEstimate.Calculation[0];
            Assert.Equal(50m, (decimal)calculation.GeneralCosts.DeductionCBeforeVatAmt);
            Assert.Equal(50m, (decimal)calculation.ExcessAmt);
            Assert.Equal(180m, (decimal)calculation.GrandTotalIncludingVAT);
        }

        // The records, then the totals record (290) that ends each Output-90 result, read with MapFlags.Full into a claim's assessment.
        private static Calculation ReadFull(AssessmentDocument document, params string[] records)
        {
            if (document.Root.Claim == null)
                document.Root.AddAssociated("Claim");
            string output90 = string.Join("\r\n", records) + "\r\n" + Record("29000101", 18, "000015000 ", 28, "0200", 32, "000000000 ", 42, "000000000 ");
            new Output90Mapper().Read(document, new MemoryStream(Encoding.UTF8.GetBytes(output90)),
                Output90Mapper.MapFlags.Full, Output90Mapper.ValueToUseForDeductibles.ComercialValue);
            return document.Root.DamageEstimate.Calculation[0];
        }

        [Fact]
        public void Read_KeepsAnActiveBlockCodeThatIsNotInTheBoxCodeList()
        {
            // line 01: code 05 (no box code) and code 20, each a 2-digit code, 9 digits and the sign
            Calculation calculation = ReadFull(new AssessmentDocument(), Record("11000101", 18, "05000001250 ", 30, "20000000500 "));

            Assert.Equal(12.5, calculation.IDBlockCode.FindEntity("BlockCode", 5).Value);
            Assert.Equal(5.0, calculation.IDBlockCode.FindEntity("BlockCode", 20).Value);
        }

        [Fact]
        public void Read_DropsTheActiveBlockCodes70And71AndSignsTheOthersOfLineThree()
        {
            // line 03: a 3-digit code, 8 digits and the sign
            Calculation calculation = ReadFull(new AssessmentDocument(), Record("11000103", 18, "07100001250 ", 31, "11000001250-"));

            Assert.False(calculation.IDBlockCode.Exists(p => p.BlockCode == 71));
            Assert.Equal(-12.5, calculation.IDBlockCode.FindEntity("BlockCode", 110).Value);
        }

        [Fact]
        public void Read_ReadsTheValueOfAnInactiveBlockCodeAfterItsThreeDigitCode()
        {
            Calculation calculation = ReadFull(new AssessmentDocument(), Record("11000104", 18, "11100000500 "));

            Assert.Equal(5.0, calculation.IDBlockCode.FindEntity("BlockCode", 111).Value);
        }

        [Fact]
        public void Read_KeepsTheClaimsInspectionDateWhenTheRecordHasNone()
        {
            AssessmentDocument document = new AssessmentDocument();
            Claim claim = (Claim)document.Root.AddAssociated("Claim");
            claim.DateOfInspection = new System.DateTime(2024, 3, 12);

            ReadFull(document, Record("17000101", 59, "GARAGE"));

            Assert.Equal(new System.DateTime(2024, 3, 12), claim.DateOfInspection);
        }

        [Fact]
        public void Read_KeepsTheCentsOfAPartWithoutGuideNumber()
        {
            Calculation calculation = ReadFull(new AssessmentDocument(),
                Record("42000101", 18, "E  ", 25, "CLIP                ", 45, "N0123456          ", 63, "000001250 ", 115, "00100 "));

            ValidPart part = Assert.IsType<ValidPart>(Assert.Single(calculation.Part));
            Assert.Equal(0, part.GuideNumber);
            Assert.Equal(12.5m, (decimal)part.Amount);
        }

        [Fact]
        public void Read_CountsBothManufacturerPaintAmountsInThePaintLabour()
        {
            // K260/01: paint amount 1 of 100.00 and paint amount 2 of 50.00
            Calculation calculation = ReadFull(new AssessmentDocument(), Record("26000101", 44, "000010000 ", 76, "000005000 "));

            Assert.Equal(150m, (decimal)calculation.PaintCosts.LabourPaintAmt);
        }

        [Fact]
        public void Read_AddsTheReusablePaintPosition()
        {
            Calculation calculation = ReadFull(new AssessmentDocument(), Record("66800101", 18, "L  ", 21, "0123", 25, "BUMPER REAR         "));

            Paint paint = Assert.Single(calculation.CalculationItem.OfType<Paint>());
            Assert.Equal(123, paint.GuideNumber);
            Assert.Equal("BUMPER REAR", paint.DescriptionText.Trim());
        }

        [Fact]
        public void Read_StoresTheSumOfBothClaimDiscounts()
        {
            string output90 = Record("29000101", 18, "000015000 ", 28, "0200", 32, "000000000 ", 42, "000000000 ");
            AssessmentDocument document = new AssessmentDocument();
            Claim claim = (Claim)document.Root.AddAssociated("Claim");
            claim.DiscountPPInPcnt = 10;
            claim.DiscountPAInPcnt = 10;

            new Output90Mapper().Read(document, new MemoryStream(Encoding.UTF8.GetBytes(output90)), Output90Mapper.MapFlags.Full,
                Output90Mapper.ValueToUseForDeductibles.ComercialValue);

            // 10 % of 150.00, then 10 % of the 135.00 left
            Calculation calculation = document.Root.DamageEstimate.Calculation[0];
            Assert.Equal(-15m, (decimal)calculation.GeneralCosts.DiscountSoonPaidAmt);
            Assert.Equal(28.5m, (decimal)calculation.GeneralCosts.DiscountAmt);
        }

        [Fact]
        public void GenerateVehicleIdentificationOutput_WritesTheVehiclesK135Line()
        {
            AssessmentDocument document = new AssessmentDocument();
            Vehicle vehicle = (Vehicle)document.Root.AddAssociated("Vehicle");
            vehicle.VIN = "WVWZZZ1JZXW000001";
            vehicle.Registration = "AB12CDE";
            vehicle.Odometer = 45210;
            vehicle.OdometerTBA = false;

            string line = Output90Mapper.GenerateVehicleIdentificationOutput(document);

            Assert.Equal(128, line.Length);
            Assert.StartsWith("K    20113599901  ", line);
            Assert.Equal("WVWZZZ1JZXW000001", line.Substring(18, 21).Trim());
            Assert.Equal("AB12CDE", line.Substring(48, 12).Trim());
            Assert.Equal("45210", line.Substring(97, 6).Trim());
        }
    }
}
