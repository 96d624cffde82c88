/*
 * Sends a single SoltarexNewCase as the request. The contract is unwrapped, so the SoltarexNewCase
 * element is the direct child of the SOAP body and the operation adds no wrapper element of its
 * own.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;
using Garvidor.Soltarex.Contracts.DataContracts;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    [MessageContractAttribute(IsWrapped = false)]
    public class SoltarexCreateCaseRequest
    {
        private SoltarexNewCase soltarexNewCase;

        [MessageBodyMemberAttribute(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09",
            Name = "SoltarexNewCase")]
        public SoltarexNewCase SoltarexNewCase
        {
            get
            {
                return this.soltarexNewCase;
            }
            set
            {
                this.soltarexNewCase = value;
            }
        }
    }
}
