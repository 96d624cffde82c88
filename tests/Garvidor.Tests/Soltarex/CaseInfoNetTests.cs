using System;
using Garvidor.Enterprise.Entities;
using Garvidor.SoltarexAPI.CaseInfoNET;
using Xunit;

namespace Garvidor.Tests.Soltarex
{
    /// <summary>079 CaseInfoNet: the assessment XML export by version key and the allocation.</summary>
    [Collection("Database")]
    public class CaseInfoNetTests
    {
        [Fact]
        public void ExportAssessmentXml_WritesOnAChangedVersionKeyOnly_AndTheExportIsAllocated()
        {
            Assessment assessment = new Assessment();
            assessment.AssessmentNumber = "C" + DateTime.Now.Ticks % 10000000;
            assessment.State = (AssessmentStateEnum)1;
            assessment.Authorisation = new Authorisation();
            assessment.Authorisation.AuthorisationStatus = (AuthorisationStatusEnum)1;

            Assert.Equal(AssessmentAllocationStatus.AssessmentAllocationException, CaseInfoNet.AllocateAssessment(assessment.OBID, assessment.AssessmentNumber));
            Assert.Equal(AssessmentXmlExportStatus.XmlExported, CaseInfoNet.ExportAssessmentXml(assessment, Guid.Empty));
            Assert.Equal(AssessmentXmlExportStatus.AlreadyExported, CaseInfoNet.ExportAssessmentXml(assessment, Guid.Empty));
            assessment.AssessmentNumber += "X";
            Assert.Equal(AssessmentXmlExportStatus.XmlExported, CaseInfoNet.ExportAssessmentXml(assessment, Guid.Empty));
            Assert.Equal(AssessmentAllocationStatus.AssessmentAllocated, CaseInfoNet.AllocateAssessment(assessment.OBID, assessment.AssessmentNumber));
        }
    }
}
