/*
 * Request message carrying one AssessmentReassignmentPart under a ReassignCaseRequest wrapper. It
 * imports both the V2 and the V1 data-contract namespaces, so the type resolves from whichever of
 * them declares it. If both declared that name, the reference would be ambiguous and the build
 * would fail.
 */
using Garvidor.Soltarex.Contracts.V2.DataContracts;
using Garvidor.Soltarex.Contracts.DataContracts.V1;
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(WrapperName = "ReassignCaseRequest", WrapperNamespace = "http://claims.example/casesvc/services/2010/09")]
    public class ReassignCaseRequest
    {
        private AssessmentReassignmentPart assessmentReassignmentPart;
        #region Properties

        [MessageBodyMember(Name = "AssessmentReassignmentPart",Namespace = "http://claims.example/casesvc/services/2010/09")]
        public AssessmentReassignmentPart AssessmentReassignmentPart
        {
            get { return this.assessmentReassignmentPart;}
            set { this.assessmentReassignmentPart = value; }
        }
        #endregion
    }
}
