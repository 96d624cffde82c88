/*
 * Unwrapped request that puts a single SoltarexPreAssessmentNoAssNumber straight into the SOAP
 * body as the SoltarexPreAssessmentNoAssNumber element. Nothing encloses it, so the element name
 * alone identifies the payload.
 */
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.V2.DataContracts;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(IsWrapped = false)]
    public class SoltarexCreatePreAssessmentNoAssNumberRequest
    {
        private SoltarexPreAssessmentNoAssNumber soltarexPreAssessmentNoAssNumber;
        #region Properties

        [MessageBodyMember(Name = "SoltarexPreAssessmentNoAssNumber", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public SoltarexPreAssessmentNoAssNumber SoltarexPreAssessmentNoAssNumber
        {
            get { return this.soltarexPreAssessmentNoAssNumber; }
            set { this.soltarexPreAssessmentNoAssNumber = value; }
        }
        #endregion
    }
}
