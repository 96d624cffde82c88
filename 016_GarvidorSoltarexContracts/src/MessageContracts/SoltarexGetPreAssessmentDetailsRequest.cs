/*
 * Defines the pre-assessment details exchange. The request is unwrapped and carries one key-info
 * data contract. The reply is wrapped and returns the details as a single XML string.
 */
using System.ServiceModel;
using System.ServiceModel.Security;
using Garvidor.Soltarex.Contracts.DataContracts;


namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    /// <summary>
    /// Unwrapped with a single part, so the PAssessmentKeyInfo element is placed directly in the
    /// body with nothing around it.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class SoltarexGetPreAssessmentDetailsRequest
    {
        private SoltarexPreAssessmentDataKeyInfo passessmentKeyInfo;
        [System.ServiceModel.MessageBodyMember(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "PAssessmentKeyInfo")]
        public SoltarexPreAssessmentDataKeyInfo PAssessmentKeyInfo
        {
            get { return passessmentKeyInfo; }
            set { passessmentKeyInfo = value; }
        }
    }

    [MessageContract(WrapperName = "SoltarexGetPreAssessmentDetailsResponse", WrapperNamespace = "http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexGetPreAssessmentDetailsResponse
    {
        /// <summary>
        /// Result XML sent as a string, so its markup is escaped and the receiver must parse it
        /// separately.
        /// </summary>
        private string passmntDetresultXML;
        [System.ServiceModel.MessageBodyMember(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "PAssmntDetresultXML")]
        public string PAssmntDetresultXML
        {
            get { return passmntDetresultXML; }
            set { passmntDetresultXML = value; }
        }
    }
}
