/*
 * Sends one SoltarexNewCaseNoAssNumber as the whole request body. With IsWrapped false, its element
 * sits directly in the SOAP body under the name SoltarexExpedienteNoAssNumber, which differs from
 * the type name.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;
using Garvidor.Soltarex.Contracts.DataContracts;

namespace Garvidor.Soltarex.Contracts.MessageContracts {
    [MessageContractAttribute(IsWrapped=false)]
    public class SoltarexCreateCaseNoAssNumberRequest {
        
        private SoltarexNewCaseNoAssNumber soltarexExpedienteNoAssNumber;

        [MessageBodyMemberAttribute(Namespace="http://garvidor.com.mx/soltarexMS/services/2010/09", Name="SoltarexExpedienteNoAssNumber")]
        public SoltarexNewCaseNoAssNumber SoltarexExpedienteNoAssNumber {
            get {
                return this.soltarexExpedienteNoAssNumber;
            }
            set {
                this.soltarexExpedienteNoAssNumber = value;
            }
        }
    }
}
