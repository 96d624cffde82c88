using System.ServiceModel;
using Garvidor.Soltarex.Contracts.FaultContracts.V1;
using Garvidor.Soltarex.Contracts.V2.MessageContracts;

namespace Garvidor.Soltarex.Contracts.V2.ServiceContracts
{
    /// <summary>
    /// Defines the activities that a provider must implement to transport an 
    /// galvovan message.
    /// </summary>
    [ServiceContract]
    public interface IGalvoVanPushService
    {
        /// <summary>
        /// Sends an galvovan message.
        /// </summary>
        /// <param name="galvovanMessage">The message to sent</param>
        /// <returns>Indicates if the message has been sent</returns>
        [OperationContract]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        GalvoVanPushGalvoVanMessageResponse CustomSendRequest(GalvoVanPushGalvoVanMessageRequest galvovanMessage);
    }
}
