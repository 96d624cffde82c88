/*
 * Names one attachment by its id and an integer type, together with the case WAN. The three values
 * go as sibling elements in an unwrapped body.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Garvidor.Soltarex.Contracts.MessageContracts {
    [MessageContractAttribute(IsWrapped=false)]
    public class SoltarexGetAttachmentRequest {
        
        private string attachmentId;
        
        private int attachmentType;
        
        private string wan;

        [MessageBodyMemberAttribute(Namespace="http://garvidor.com.mx/soltarexMS/services/2010/09", Name="AttachmentId")]
        public string AttachmentId {
            get {
                return this.attachmentId;
            }
            set {
                this.attachmentId = value;
            }
        }

        /// <summary>
        /// An int is always sent, and it goes out as 0 if it is left unset. This contract does not
        /// define what each number means.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://garvidor.com.mx/soltarexMS/services/2010/09", Name="AttachmentType")]
        public int AttachmentType {
            get {
                return this.attachmentType;
            }
            set {
                this.attachmentType = value;
            }
        }

        [MessageBodyMemberAttribute(Namespace="http://garvidor.com.mx/soltarexMS/services/2010/09", Name="WAN")]
        public string WAN {
            get {
                return this.wan;
            }
            set {
                this.wan = value;
            }
        }
    }
}
