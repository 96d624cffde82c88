/*
 * Unwrapped request naming an assessment by a single AssessmentKeyId string. It uses the same
 * element and namespace as SoltarexGetAssessmentDetailsRequest, so the two bodies look identical.
 */
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(IsWrapped = false)]
    public class SoltarexGetInpartInformationRequest
    {
        private string assessmentKeyId;
   
        #region Properties

        [MessageBodyMember(Name = "AssessmentKeyId", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public string AssessmentKeyId
        {
            get { return this.assessmentKeyId; }
            set { this.assessmentKeyId = value; }
        }

        #endregion
    }
}
