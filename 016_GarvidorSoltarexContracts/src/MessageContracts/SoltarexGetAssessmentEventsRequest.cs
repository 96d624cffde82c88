/*
 * Sends one SoltarexAssessmentEventsKeyInfo as the whole request body. Its element is named
 * SoltarexAssessmentEventsKeyInfo rather than after the property, and it sits directly in the body
 * because the contract is unwrapped.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;
using Garvidor.Soltarex.Contracts.DataContracts;

namespace Garvidor.Soltarex.Contracts.MessageContracts {
    [MessageContractAttribute(IsWrapped=false)]
    public class SoltarexGetAssessmentEventsRequest {
        
        private SoltarexAssessmentEventsKeyInfo assessmentEventsKeyInfo;

        [MessageBodyMemberAttribute(Namespace="http://garvidor.com.mx/soltarexMS/services/2010/09", Name="SoltarexAssessmentEventsKeyInfo")]
        public SoltarexAssessmentEventsKeyInfo AssessmentEventsKeyInfo {
            get {
                return this.assessmentEventsKeyInfo;
            }
            set {
                this.assessmentEventsKeyInfo = value;
            }
        }
    }
}
