/*
 * Wrapped WCF reply to a supplement request: its body element RequestSupplementResponse, in the
 * namespace set on the attribute, holds a single boolean Succeeded.
 */
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(WrapperName = "RequestSupplementResponse", WrapperNamespace = "http://contracts.example/soltarex/services/2010/09", IsWrapped = true)]
    public class RequestSupplementResponse
    {
        /// <summary>
        /// Backing field for Succeeded; it stays false until set.
        /// </summary>
        private bool succeeded;

        [MessageBodyMember(Name = "Succeeded", Namespace = "http://contracts.example/soltarex/services/2010/09")]
        public bool Succeeded
        {
            get { return succeeded; }
            set { succeeded = value; }
        }
    }
}
