/*
 * Wraps the notification reply model as the single body member of a message named after the class.
 */
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.DataContracts;
namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    [MessageContract]
    public class SoltarexValdetiaNotificacionResponse
    {
        [MessageBodyMember]
        public SoltarexValdetiaNotificacionResponseModel SoltarexValdetiaNotificacion { get; set; }        
    }
}
