/*
 * Returns the attachment as a single AttchmntresultXML string in a wrapper named after the class.
 * The serializer treats the content as text, so any markup in it is escaped and must be parsed by
 * the caller.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Garvidor.Soltarex.Contracts.MessageContracts {
    [MessageContractAttribute(IsWrapped=true, WrapperName="SoltarexGetAttachmentResponse", WrapperNamespace="http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexGetAttachmentResponse {
        
        private string attchmntresultXML;

        [MessageBodyMemberAttribute(Namespace="http://garvidor.com.mx/soltarexMS/services/2010/09", Name="AttchmntresultXML")]
        public string AttchmntresultXML {
            get {
                return this.attchmntresultXML;
            }
            set {
                this.attchmntresultXML = value;
            }
        }
    }
}
