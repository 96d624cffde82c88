/*
 * Returns two strings, Wan and AssessmentNumber. Because the contract is unwrapped, they appear as
 * two sibling elements directly in the body, and either may be null until set.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Garvidor.Soltarex.Contracts.MessageContracts {
    [MessageContractAttribute(IsWrapped=false)]
    public class SoltarexCreateCaseNoAssNumberResponse {
        
        private string wan;
        
        private string assessmentNumber;

        [MessageBodyMemberAttribute(Namespace="http://garvidor.com.mx/soltarexMS/services/2010/09", Name="Wan")]
        public string Wan {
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
