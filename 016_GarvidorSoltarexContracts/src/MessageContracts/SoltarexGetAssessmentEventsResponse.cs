/*
 * Returns the events as a single ResultXML string inside the SoltarexGetAssessmentEventsResponse
 * wrapper. As a string member, its content is escaped on the wire, and the caller must parse it
 * separately.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Garvidor.Soltarex.Contracts.MessageContracts {
    [MessageContractAttribute(IsWrapped=true, WrapperName="SoltarexGetAssessmentEventsResponse", WrapperNamespace="http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexGetAssessmentEventsResponse {
        
        private string resultXML;

        [MessageBodyMemberAttribute(Namespace="http://garvidor.com.mx/soltarexMS/services/2010/09", Name="ResultXML")]
        public string ResultXML {
            get {
                return this.resultXML;
            }
            set {
                this.resultXML = value;
            }
        }
    }
}
