/*
 * Wrapped request carrying one SoltarexAssmntReassignmentPart in the
 * SoltarexAssessmentReassignmentPart element. Like the SoltarexRequestSupplement pair, it uses the
 * namespace of the unprefixed case messages rather than the one most other Soltarex messages
 * share.
 */
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.V2.DataContracts;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(WrapperName = "SoltarexReassignCaseRequest"
            , WrapperNamespace = "http://claims.example/casesvc/services/2010/09")]
    public class SoltarexReassignCaseRequest
    {
        private SoltarexAssmntReassignmentPart soltarexAssessmentReassignmentPart;

        #region Properties

        [MessageBodyMember(Name = "SoltarexAssessmentReassignmentPart" ,Namespace = "http://claims.example/casesvc/services/2010/09")]
        public SoltarexAssmntReassignmentPart SoltarexAssessmentReassignmentPart
        {
            get { return this.soltarexAssessmentReassignmentPart ; }
            set { this.soltarexAssessmentReassignmentPart = value; }
        }
        #endregion
    }
}
