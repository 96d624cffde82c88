/*
 * Unwrapped request sending one SoltarexPreAssessmentDataKeyInfo as the bare body element
 * PAssessmentKeyInfo. The field passessmentKeyInfo and the element differ only in case, and only
 * the element name is serialized.
 */
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.V2.DataContracts;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(IsWrapped = false)]
    public class SoltarexGetPreAssessmentDetailsRequest
    {
        private SoltarexPreAssessmentDataKeyInfo passessmentKeyInfo;
        #region Properties

        [MessageBodyMember(Name = "PAssessmentKeyInfo", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public SoltarexPreAssessmentDataKeyInfo PAssessmentKeyInfo
        {
            get { return this.passessmentKeyInfo; }
            set { this.passessmentKeyInfo = value; }
        }
        #endregion
    }
}
