/*
 * Defines the report exchange. The request is unwrapped, with an assessment key and Wan as
 * separate body elements. The wrapped reply returns the report as one XML string.
 */
using System.ServiceModel;
using System.ServiceModel.Security;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    /// <summary>
    /// No wrapper: AssessmentKeyId and Wan sit in the body as siblings, each in the service
    /// namespace.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class SoltarexGetReportRequest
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

    [MessageContract(WrapperName = "SoltarexGetReportResponse", WrapperNamespace = "http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexGetReportResponse
    {
        /// <summary>
        /// The element name ReporttXML is spelled as in the attribute; changing the spelling
        /// changes what peers must read.
        /// </summary>
        private string reporttXML;
        [System.ServiceModel.MessageBodyMember(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "ReporttXML")]
        public string ReporttXML
        {
            get { return reporttXML; }
            set { reporttXML = value; }
        }
    }
}
