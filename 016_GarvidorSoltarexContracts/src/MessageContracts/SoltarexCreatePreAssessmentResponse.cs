/*
 * Returns only the WAN string, as a WAN element placed straight in the body; it is null until set.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    [MessageContractAttribute(IsWrapped = false)]
    public class SoltarexCreatePreAssessmentResponse
    {
        private string wan;

        [MessageBodyMemberAttribute(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09",
            Name = "WAN")]
        public string WAN
        {
            get
            {
                return this.wan;
            }
            set
            {
                this.wan = value;
            }
        }
    }
}
