using System;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Business.FenvivexMessaging;
using Garvidor.Enterprise.Entities;
using Xunit;

namespace Garvidor.Tests.Business
{
    /// <summary>044 AssessmentServiceCommon (create, copy and defaults) and the e-mail template filler.</summary>
    public class AssessmentServiceCommonTests
    {
        [Fact]
        public void CreateBlankAssessment_FillsTheDefaults_AndRefusesALongNumber()
        {
            AssessmentDocument doc = (AssessmentDocument)AssessmentServiceCommon.CreateBlankAssessment("ab12", "org1", "C1", null, null, new DateTime(2020, 1, 2));
            Assessment assessment = (Assessment)doc.Root;
            Assert.Equal("AB12", assessment.AssessmentNumber);
            Assert.Equal(AuthorisationStatusEnum.Initial, assessment.Authorisation.AuthorisationStatus);
            Assert.Equal(VATStatusEnum.VATRegistered, assessment.Policy.VATStatus);

            Assert.Throws<AssessmentServiceCommonException>(() => AssessmentServiceCommon.CreateBlankAssessment("ABCDEFGHI", "org1", "C1", null, null, DateTime.Now));
        }

        [Fact]
        public void CopyAssessment_SetsTheNewNumbersOnACopy_AndRefusesMissingOptions()
        {
            AssessmentDocument source = (AssessmentDocument)AssessmentServiceCommon.CreateBlankAssessment("A1", "org1", "C1", null, null, DateTime.Now);
            Assessment original = (Assessment)source.Root;
            original.AddAssociated("Claim");
            original.AddAssociated("Vehicle");
            original.UserStatus = "Open";
            CopyAssessmentOptions options = new CopyAssessmentOptions
            {
                NewAssessmentNumber = "b2", NewOriginator = "org2", CustomerNumber = "c2", NewClaimReferenceNumber = "cl2", NewPlateNumber = "ab12cd"
            };

            Assessment copy = (Assessment)AssessmentServiceCommon.CopyAssessment(source, options).Root;

            Assert.Equal("B2", copy.AssessmentNumber);
            Assert.Equal("CL2", copy.Claim.ClaimReferenceNumber);
            Assert.Equal("AB12CD", copy.Vehicle.Registration);
            Assert.True(copy.UnRead);
            Assert.True(copy.IsNull.UserStatus);
            Assert.Equal("A1", original.AssessmentNumber);
            Assert.Equal(ContactTypeEnum.Repairer, copy.POC[0].ContactType);

            options.NewPlateNumber = null;
            Assert.Throws<AssessmentServiceCommonException>(() => AssessmentServiceCommon.CopyAssessment(source, options));
        }

        public class Recipient { public string Name { get { return "Ann"; } } }

        [Fact]
        public void StringTemplateReplacer_FillsPlaceholders_AndRefusesAnUnknownOne()
        {
            string text = new StringTemplateReplacer().AddDataSource(new Recipient()).AddDataValue("Case", "A100")
                .UseTemplate("Dear {Name}, case {Case}").DoReplacement();
            Assert.Equal("Dear Ann, case A100", text);

            Assert.Throws<FenvivexMessagingException>(() => new StringTemplateReplacer().UseTemplate("{Missing}").DoReplacement());
        }
    }
}
