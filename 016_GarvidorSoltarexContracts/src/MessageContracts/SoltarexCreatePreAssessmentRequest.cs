/*
 * Sends one SoltarexPreAssessment as the request body. Its element takes the type's name and sits
 * directly in the SOAP body, because the contract is unwrapped.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;
using Garvidor.Soltarex.Contracts.DataContracts;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    [MessageContractAttribute(IsWrapped = false)]
    public class SoltarexCreatePreAssessmentRequest
    {
        private SoltarexPreAssessment soltarexPreAssessment;

        [MessageBodyMemberAttribute(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09",
            Name = "SoltarexPreAssessment")]
        public SoltarexPreAssessment SoltarexPreAssessment
        {
            get
            {
                return this.soltarexPreAssessment;
            }
            set
            {
                this.soltarexPreAssessment = value;
            }
        }
    }
}
