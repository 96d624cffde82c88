/*
 * Declares a WCF message contract whose body is wrapped in an SoltarexValdetiaNotificacion element
 * in the Soltarex.ValdetiaNotificacion namespace.
 */
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [MessageContract(WrapperName = "SoltarexValdetiaNotificacion", WrapperNamespace = "Soltarex.ValdetiaNotificacion")]
    public class SoltarexValdetiaNotificacionResponseModel
    {
        [MessageBodyMember]
        public bool Success { get; set; }
        [MessageBodyMember]
        public string Message { get; set; }
    }

}
