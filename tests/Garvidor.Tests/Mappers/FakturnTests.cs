using System;
using System.IO;
using System.Text;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Mappers;
using Xunit;

namespace Garvidor.Tests.Mappers
{
    /// <summary>068 Fakturn billing records: loaded from an assessment, written, read again and merged.</summary>
    public class FakturnTests
    {
        private static AssessmentDocument Document()
        {
            AssessmentDocument doc = new AssessmentDocument();
            Assessment assessment = (Assessment)doc.Root;
            assessment.CustomerNumber = "C12345";
            assessment.Originator = "TERM01";
            assessment.AssessmentNumber = "A000000042";
            return doc;
        }

        private static string Written(IFakturn fakturn)
        {
            MemoryStream stream = new MemoryStream();
            fakturn.Write(stream);
            return Encoding.ASCII.GetString(stream.ToArray());
        }

        [Fact]
        public void EngineAnswerMergedWithTheRequest_Writes1468Characters()
        {
            // as LanteTroEngine does: the engine's billing record, merged with the one loaded from the assessment
            char[] answer = new string(' ', 1468).ToCharArray();
            "FA".CopyTo(0, answer, 0, 2);
            "OTHER1".CopyTo(0, answer, 3, 6);
            "000012345+".CopyTo(0, answer, 341, 10);
            Fakturn response = new Fakturn();
            response.Load(new MemoryStream(Encoding.ASCII.GetBytes(answer)));
            Assert.Equal(123.45, response.TotalAmountParts.Value);

            Fakturn request = new Fakturn();
            request.Load(Document(), null);
            response.Merge(request);
            string record = Written(response);

            Assert.Equal(1468, record.Length);
            Assert.Equal("FA", record.Substring(0, 2));
            Assert.Equal("C12345", record.Substring(3, 6));
            Assert.Equal("A000000042", record.Substring(10, 10));
            Assert.Equal("TERM01  ", record.Substring(20, 8));
            Assert.Equal("000012345+", record.Substring(341, 10));
        }

        [Fact]
        public void ZAFakturn_AddsClaimVehicleAndRepairer_After1468Characters()
        {
            AssessmentDocument doc = Document();
            Assessment assessment = (Assessment)doc.Root;
            Claim claim = (Claim)assessment.AddAssociated("Claim");
            claim.ClaimReferenceNumber = "CLM-7";
            claim.DateOfInspection = new DateTime(2024, 3, 5);
            ((Vehicle)assessment.AddAssociated("Vehicle")).Registration = "CA123456";
            RepairerContact repairer = (RepairerContact)assessment.AddAssociated("POC", typeof(RepairerContact));
            repairer.ContactType = ContactTypeEnum.Repairer;
            ((ContactDetail)repairer.AddAssociated("ContactDetail")).Name = "Body Shop";

            ZAFakturn fakturn = new ZAFakturn();
            fakturn.Load(doc, null);
            string record = Written(fakturn);

            Assert.Equal(2048, record.Length);
            Assert.Equal("C12345", record.Substring(3, 6));
            Assert.Equal("05.03.2024", record.Substring(1473, 10));
            Assert.StartsWith("CLM-7", record.Substring(1493, 20));
            Assert.StartsWith("Body Shop", record.Substring(1687, 25));
            Assert.Contains("CA123456", record.Substring(1468));
        }
    }
}
