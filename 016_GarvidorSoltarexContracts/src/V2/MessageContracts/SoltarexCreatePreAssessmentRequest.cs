/*
 * Unwrapped request carrying one SoltarexPreAssessment as a bare body element.
 * SoltarexUpdatePreAssessmentRequest sends the same type under the same element name and
 * namespace, so the bodies of the two messages have the same shape.
 */
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.V2.DataContracts;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(IsWrapped = false)]
    public class SoltarexCreatePreAssessmentRequest
    {
        private SoltarexPreAssessment soltarexPreAssessment;
        #region Properties

        [MessageBodyMember(Name = "SoltarexPreAssessment", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public SoltarexPreAssessment SoltarexPreAssessment
        {
            get { return this.soltarexPreAssessment; }
            set { this.soltarexPreAssessment = value; }
        }
        #endregion
    }
}
