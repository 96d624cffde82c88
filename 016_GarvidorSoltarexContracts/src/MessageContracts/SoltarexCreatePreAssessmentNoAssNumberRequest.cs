/*
 * Sends one SoltarexPreAssessmentNoAssNumber as the whole request body, under an element of the
 * same name. The contract is unwrapped, so that element is the direct child of the SOAP body.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;
using Garvidor.Soltarex.Contracts.DataContracts;

namespace Garvidor.Soltarex.Contracts.MessageContracts {
    [MessageContractAttribute(IsWrapped=false)]
    public class SoltarexCreatePreAssessmentNoAssNumberRequest {
        
        private SoltarexPreAssessmentNoAssNumber soltarexPreAssessmentNoAssNumber;

        [MessageBodyMemberAttribute(Namespace="http://garvidor.com.mx/soltarexMS/services/2010/09", Name="SoltarexPreAssessmentNoAssNumber")]
        public SoltarexPreAssessmentNoAssNumber SoltarexPreAssessmentNoAssNumber {
            get {
                return this.soltarexPreAssessmentNoAssNumber;
            }
            set {
                this.soltarexPreAssessmentNoAssNumber = value;
            }
        }
    }
}
