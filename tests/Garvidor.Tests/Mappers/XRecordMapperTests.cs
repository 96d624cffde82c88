using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Mappers;
using Garvidor.Tests.Persistence;
using Xunit;

namespace Garvidor.Tests.Mappers
{
    /// <summary>068 XRecordMapper: an assessment written as an x-record request, and the answer read back into it.</summary>
    [Collection("Database")]
    public class XRecordMapperTests
    {
        private static AssessmentDocument Document()
        {
            AssessmentDocument doc = new AssessmentDocument();
            Assessment assessment = (Assessment)doc.Root;
            ((Authorisation)assessment.AddAssociated("Authorisation")).AuthorisationStatus = AuthorisationStatusEnum.Authorised;
            assessment.AddAssociated("Claim");
            assessment.AddAssociated("Policy");
            ((WorkProvider)assessment.AddAssociated("WorkProvider")).Code = 42;
            Vehicle vehicle = (Vehicle)assessment.AddAssociated("Vehicle");
            vehicle.Registration = "AB12CDE";
            vehicle.GearBox = VehicleGearBoxEnum.Manual;
            // the standard vehicle checks every assessment carries
            foreach (VehicleCheckEnum check in new[] { VehicleCheckEnum.StdDamageCondition01, VehicleCheckEnum.StdDamageCondition02 })
                ((VehicleCheck)vehicle.AddAssociated("VehicleCheck", typeof(VC_Lookup))).VCType = check;
            foreach (VehicleCheckEnum check in new[] { VehicleCheckEnum.StdConditionRemarks, VehicleCheckEnum.StdConditionPreAccident, VehicleCheckEnum.StdOverallTyreCondition, VehicleCheckEnum.StdTyres })
                ((VehicleCheck)vehicle.AddAssociated("VehicleCheck", typeof(VC_StringDesc))).VCType = check;
            Salvage salvage = (Salvage)vehicle.AddAssociated("Salvage");
            salvage.CashInLieuFlag = false;
            salvage.ValueAgreedFlag = true;
            DamageEstimate estimate = (DamageEstimate)assessment.AddAssociated("DamageEstimate");
            estimate.AddAssociated("Rate");
            FullModel model = (FullModel)estimate.AddAssociated("Model", typeof(FullModel));
            model.VehicleType = VehicleTypeEnum.Insurance;
            model.ManufDatCode = "123";
            return doc;
        }

        // the x-record request the mapper writes for doc
        private static string Request(AssessmentDocument doc)
        {
            MemoryStream stream = new MemoryStream();
            new XRecordMapper(null).Write(doc, new StreamWriter(stream, Encoding.GetEncoding(1252)), 0);
            return Encoding.GetEncoding(1252).GetString(stream.ToArray());
        }

        // reads an answer into doc, as the engine's answer is read
        private static void Read(AssessmentDocument doc, string answer)
        {
            using (OraclePersistence lookup = new OraclePersistenceWrapper(OraclePersistenceTests.ConnectionString, "DSL_NET"))
                new XRecordMapper(lookup).Read(doc, new MemoryStream(Encoding.GetEncoding(1252).GetBytes(answer)));
        }

        [Fact]
        public void Write_ThenRead_TheAnswerFillsTheAssessmentAgain()
        {
            AssessmentDocument doc = Document();
            ((Assessment)doc.Root).VersionAssessment = 3;
            string request = Request(doc);

            Assert.Equal(0, request.Length % 128);
            Assert.StartsWith("X1", request);
            Assert.Contains("0123", request.Substring(0, 128));
            Assert.Contains("XG    2A4", request);

            Assessment assessment = (Assessment)doc.Root;
            assessment.Vehicle.Registration = "X";
            assessment.DamageEstimate.Model.ManufDatCode = "999";
            assessment.VersionAssessment = 9;
            // XG/O3's repairer-not-known flag is the one field the request leaves blank; the answer carries it
            string answer = request.Replace("O3T TTT", "O3TFTTT");
            Read(doc, answer);

            Assert.Equal("AB12CDE", assessment.Vehicle.Registration);
            Assert.Equal("123", assessment.DamageEstimate.Model.ManufDatCode);
            Assert.Equal(3, assessment.VersionAssessment);
            Assert.Equal(AuthorisationStatusEnum.Authorised, assessment.Authorisation.AuthorisationStatus);
            Assert.Equal(AssessmentStateEnum.Received, assessment.State);
        }

        [Fact]
        public void Write_ThenRead_AValuationKeepsItsEditionMonthAndYear()
        {
            AssessmentDocument doc = Document();
            Vehicle vehicle = ((Assessment)doc.Root).Vehicle;
            Valuation valuation = (Valuation)vehicle.AddAssociated("Valuation");
            valuation.ValuationGuide = ValuationGuideEnum.Glasses;
            valuation.EditionMonth = 3;
            valuation.EditionYear = 2023;
            string answer = Request(doc).Replace("O3T TTT", "O3TFTTT");
            // the answer names the guide by its code, 1 to 4
            int guide = answer.IndexOf("XG    2A7") + 9;
            answer = answer.Remove(guide, 1).Insert(guide, "1");
            valuation.EditionMonth = 1;
            Read(doc, answer);

            valuation = vehicle.Valuation[vehicle.Valuation.Count - 1];
            Assert.Equal(3, valuation.EditionMonth);
            Assert.Equal(2023, valuation.EditionYear);
        }

        [Fact]
        public void Read_ARecord90_KeepsThePaintMaterialAmountBesideItsTotal()
        {
            AssessmentDocument doc = Document();
            string request = Request(doc).Replace("O3T TTT", "O3TFTTT");
            // record 90's amounts are signed, 9 digits, two decimals: paint material (12.34) is the 17th, its total (56.78) the 19th
            string amounts = new string(' ', 144) + "+00001234" + new string(' ', 9) + "+00005678";
            string answer = Regex.Replace(request, ".{128}", "$0\r\n") + "90" + amounts.Substring(0, 126) + "\r\n19" + amounts.Substring(126) + "\r\n99\r\n";
            Read(doc, answer);

            Calculation calculation = ((Assessment)doc.Root).DamageEstimate.Calculation[0];
            Assert.Equal(12.34, (double)calculation.PaintCosts.PaintMaterialAmt, 2);
            Assert.Equal(56.78, (double)calculation.GeneralCosts.TotalPaintMaterialAmt, 2);
        }

        [Fact]
        public void Graphics_WriteThenRead_TheModelComesBack()
        {
            AssessmentDocument doc = Document();
            MemoryStream stream = new MemoryStream();
            XRecordMapper writer = new XRecordMapper(null);
            writer.MapType = XRecordMapTypeEnum.ZendarexGraphics;
            writer.WriteNewGraphics(doc, new StreamWriter(stream, Encoding.UTF8));
            string[] lines = Encoding.UTF8.GetString(stream.ToArray()).TrimStart('\uFEFF').Split(new[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);

            Assert.StartsWith("X1", lines[0]);
            Assert.All(lines, line => Assert.Equal(128, line.Length));
            Assert.Contains(lines, line => line.StartsWith("XT    203") && line.Contains("AB12CDE"));

            Assessment assessment = (Assessment)doc.Root;
            assessment.DamageEstimate.Model.ManufDatCode = "999";
            XRecordMapper reader = new XRecordMapper(null);
            reader.MapType = XRecordMapTypeEnum.ZendarexGraphics;
            reader.ReadNewGraphics(doc, new MemoryStream(stream.ToArray()));
            Assert.Equal("123", assessment.DamageEstimate.Model.ManufDatCode);
        }

        [Fact]
        public void Write_ThenRead_WholeValuesAndLongRemarksStayWhole()
        {
            AssessmentDocument doc = Document();
            Vehicle vehicle = ((Assessment)doc.Root).Vehicle;
            vehicle.Salvage.PreAccidentValue = new Currency(5000);
            foreach (VehicleCheck check in vehicle.VehicleCheck)
                if (check.VCType == VehicleCheckEnum.StdConditionRemarks)
                    ((VC_StringDesc)check).Description = "Scratched front bumper and dented wing";
            string request = Request(doc);

            // the remarks go out in 20-character parts, in order
            Assert.Contains("Scratched front bumper and dented wing  ", request);

            // an answer may leave XG/A4's work-provider code blank
            string answer = request.Replace("O3T TTT", "O3TFTTT");
            int userCode = answer.IndexOf("XG    2A4") + 118;
            answer = answer.Remove(userCode, 2).Insert(userCode, "  ");
            vehicle.Salvage.PreAccidentValue = new Currency(1);
            Read(doc, answer);
            // the pre-accident value has no decimals, and no digit of it is lost
            Assert.Equal(5000.0, (double)vehicle.Salvage.PreAccidentValue);
        }

        [Fact]
        public void Graphics_WriteThenRead_ARepairKeepsItsWorkText()
        {
            AssessmentDocument doc = Document();
            Repair repair = (Repair)((Assessment)doc.Root).DamageEstimate.AddAssociated("Repair");
            repair.OperationType = (int)RepairOperationTypeEnum.RepairLine;
            repair.RepairMethod = RepairMethodEnum.Repair_I;
            repair.GuideNumber = 1234;
            repair.Description = "Front bumper";
            repair.WorkText = "PN12345";
            MemoryStream stream = new MemoryStream();
            XRecordMapper writer = new XRecordMapper(null);
            writer.MapType = XRecordMapTypeEnum.ZendarexGraphics;
            writer.WriteNewGraphics(doc, new StreamWriter(stream, Encoding.UTF8));

            XRecordMapper reader = new XRecordMapper(null);
            reader.MapType = XRecordMapTypeEnum.ZendarexGraphics;
            reader.ReadNewGraphics(doc, new MemoryStream(stream.ToArray()));
            // with split calculation off, ordinary work text (a part number here) is kept
            Assert.Equal("PN12345", ((Assessment)doc.Root).DamageEstimate.Repair[0].WorkText);
        }

        [Fact]
        public void Graphics_Write_KeepsTheRateDecimalsAndTheSubModelCode()
        {
            AssessmentDocument doc = Document();
            DamageEstimate estimate = ((Assessment)doc.Root).DamageEstimate;
            estimate.Rate.LabourRate = new Currency(35.5);
            ((FullModel)estimate.Model).SModelCode = "07";
            MemoryStream stream = new MemoryStream();
            XRecordMapper writer = new XRecordMapper(null);
            writer.MapType = XRecordMapTypeEnum.ZendarexGraphics;
            writer.UseDefaultSubModelCode = false;
            writer.WriteNewGraphics(doc, new StreamWriter(stream, Encoding.UTF8));

            // with no NumberOfRateDecimalPlaces setting the rate keeps its default two decimals
            Assert.Contains("X5    2  003550", Encoding.UTF8.GetString(stream.ToArray()));
            Assert.Equal("07", ((FullModel)estimate.Model).SModelCode);
        }

        [Fact]
        public void Graphics_ReadAnAnswerWithSeveralInternalOptionCodes_FindsTheScratchResistCode()
        {
            AssessmentDocument doc = Document();
            MemoryStream stream = new MemoryStream();
            XRecordMapper writer = new XRecordMapper(null);
            writer.MapType = XRecordMapTypeEnum.ZendarexGraphics;
            writer.WriteNewGraphics(doc, new StreamWriter(stream, Encoding.UTF8));
            string[] lines = Encoding.UTF8.GetString(stream.ToArray()).TrimStart('\uFEFF').Split(new[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);
            // the G0 record's internal options (column 46, 12 characters) carry two codes, the scratch-resist NL second
            int g0 = System.Array.FindIndex(lines, line => line.StartsWith("G0"));
            lines[g0] = lines[g0].Substring(0, 45) + "XXNL".PadRight(12) + lines[g0].Substring(57);

            XRecordMapper reader = new XRecordMapper(null);
            reader.MapType = XRecordMapTypeEnum.ZendarexGraphics;
            reader.ReadNewGraphics(doc, new MemoryStream(Encoding.UTF8.GetBytes(string.Join("\r\n", lines))));
            Assert.True(((FullModel)((Assessment)doc.Root).DamageEstimate.Model).AZTAddScratchResist);
        }
    }
}
