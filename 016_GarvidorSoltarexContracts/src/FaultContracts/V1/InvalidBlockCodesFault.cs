/*
 * Fault detail named by the service contracts' [FaultContract(typeof(InvalidBlockCodesFault))], written in the form
 * of UnauthorizedFault: a single optional Message string.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.FaultContracts.V1
{
    [DataContract(Namespace = "http://contracts.example/soltarex/services/2010/09", Name = "InvalidBlockCodesFault")]
    public class InvalidBlockCodesFault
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
