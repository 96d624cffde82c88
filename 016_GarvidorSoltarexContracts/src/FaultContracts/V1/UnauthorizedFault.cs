/*
 * Describes the detail carried by an authorization fault: a single optional Message string, which
 * is left null when the sender omits the element.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.FaultContracts.V1
{
    [DataContract(Namespace = "http://contracts.example/soltarex/services/2010/09", Name = "UnauthorizedFault")]
    public class UnauthorizedFault
    {
        string message;
        [DataMember(Name = "Message", IsRequired = false, Order = 0)]
        public string Message
        {
            get { return message; }
            set { message = value; }
        }
    }

}
