/*
 * Returns the image as one ImageBase64 string inside a wrapper named after the class. The contract
 * carries only text, and turning that text back into bytes is left to the receiver.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Garvidor.Soltarex.Contracts.MessageContracts {
    [MessageContractAttribute(IsWrapped=true, WrapperName="SoltarexGetAssessmentImageResponse", WrapperNamespace="http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexGetAssessmentImageResponse {
        
        private string imageBase64;

        [MessageBodyMemberAttribute(Namespace="http://garvidor.com.mx/soltarexMS/services/2010/09", Name="ImageBase64")]
        public string ImageBase64 {
            get {
                return this.imageBase64;
            }
            set {
                this.imageBase64 = value;
            }
        }
    }
}
