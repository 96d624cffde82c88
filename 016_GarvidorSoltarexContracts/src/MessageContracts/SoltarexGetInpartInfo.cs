/*
 * Defines the Inpart information exchange. The request is unwrapped, so its assessment key and Wan
 * strings sit directly in the body. The reply is wrapped and holds the result as one XML string.
 */
using System.ServiceModel;
using System.ServiceModel.Security;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    /// <summary>
    /// IsWrapped false puts AssessmentKeyId and Wan in the body as sibling elements, with no
    /// enclosing element named after the operation.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class SoltarexGetInpartInformationRequest
    {
        private string _assessmentKeyId;
        private string _wan;
        [System.ServiceModel.MessageBodyMember(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "AssessmentKeyId")]
        public string AssessmentKeyId
        {
            get { return _assessmentKeyId; }
            set { _assessmentKeyId = value; }
        }
        [System.ServiceModel.MessageBodyMember(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "Wan")]
        public string Wan
        {
            get { return _wan; }
            set { _wan = value; }
        }
    }

    [MessageContract(WrapperName = "SoltarexGetInpartInformationResponse", WrapperNamespace = "http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexGetInpartInformationResponse
    {
        /// <summary>
        /// The XML is carried as string content, so the serializer escapes its markup; the receiver
        /// gets text and must parse it itself.
        /// </summary>
        private string inpartInforesultXML;
        [System.ServiceModel.MessageBodyMember(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "InpartInforesultXML")]
        public string InpartInforesultXML
        {
            get { return inpartInforesultXML; }
            set { inpartInforesultXML = value; }
        }
    }
}
