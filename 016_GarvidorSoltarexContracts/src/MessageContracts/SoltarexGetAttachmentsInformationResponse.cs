/*
 * Returns the attachment information as one AssmntAttchmntresultXML string inside the
 * SoltarexGetAttachmentsInformationResponse wrapper. As a plain string, its markup is escaped on
 * the wire and must be parsed by the receiver.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Garvidor.Soltarex.Contracts.MessageContracts {
    [MessageContractAttribute(IsWrapped=true, WrapperName="SoltarexGetAttachmentsInformationResponse", WrapperNamespace="http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexGetAttachmentsInformationResponse {
        
        private string assmntAttchmntresultXML;

        [MessageBodyMemberAttribute(Namespace="http://garvidor.com.mx/soltarexMS/services/2010/09", Name="AssmntAttchmntresultXML")]
        public string AssmntAttchmntresultXML {
            get {
                return this.assmntAttchmntresultXML;
            }
            set {
                this.assmntAttchmntresultXML = value;
            }
        }
    }
}
