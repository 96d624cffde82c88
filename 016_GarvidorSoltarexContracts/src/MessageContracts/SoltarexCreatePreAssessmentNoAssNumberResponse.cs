/*
 * Returns WAN and AssessmentNumber as two sibling string elements placed directly in the body.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Garvidor.Soltarex.Contracts.MessageContracts {
    [MessageContractAttribute(IsWrapped=false)]
    public class SoltarexCreatePreAssessmentNoAssNumberResponse {
        
        private string wan;
        
        private string assessmentNumber;

        /// <summary>
        /// This element is named WAN in capitals, while the case-creation responses use Wan. XML
        /// names are case-sensitive, so clients must match each spelling exactly.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://garvidor.com.mx/soltarexMS/services/2010/09", Name="WAN")]
        public string WAN {
            get {
                return this.wan;
            }
            set {
                this.wan = value;
            }
        }

        [MessageBodyMemberAttribute(Namespace="http://garvidor.com.mx/soltarexMS/services/2010/09", Name="AssessmentNumber")]
        public string AssessmentNumber {
            get {
                return this.assessmentNumber;
            }
            set {
                this.assessmentNumber = value;
            }
        }
    }
}
