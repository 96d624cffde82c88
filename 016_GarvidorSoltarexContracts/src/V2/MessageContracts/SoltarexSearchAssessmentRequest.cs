/*
 * Unwrapped request sending one SoltarexAssessmentDataKeyInfo as the bare body element
 * AssessmentDataKeyInfo. With no wrapper, that element sits directly in the SOAP body, and its
 * name alone marks the payload.
 */
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.V2.DataContracts;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(IsWrapped = false)]
    public class SoltarexSearchAssessmentRequest
    {
        private SoltarexAssessmentDataKeyInfo assessmentDataKeyInfo;
        #region Properties

        [MessageBodyMember(Name = "AssessmentDataKeyInfo", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public SoltarexAssessmentDataKeyInfo AssessmentDataKeyInfo
        {
            get { return this.assessmentDataKeyInfo; }
            set { this.assessmentDataKeyInfo = value; }
        }
        #endregion
    }
}
