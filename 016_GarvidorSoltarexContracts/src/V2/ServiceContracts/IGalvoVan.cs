using System.ServiceModel;
using static Garvidor.Soltarex.Contracts.MessageContracts.GalvoVanMessage;

namespace Garvidor.Soltarex.Contracts.V2.ServiceContracts
{
    /// <summary>
    /// Defines the activities that a provider must implement to transport an 
    /// galvovan message
    /// </summary>
    [ServiceContract(Namespace = "http://www.garvidor.com.mx/GalvoVan", Name = "GalvoVanService")]
    public interface IGalvoVan
    {
        /// <summary>
        /// Sends an input message.
        /// </summary>
        /// <param name="obRequest">Request object</param>
        /// <returns>Response object</returns>
        [OperationContract]
        InputType Input(InputType obRequest);

        /// <summary>
        /// Sends an output message.
        /// </summary>
        /// <param name="obRequest">Request object</param>
        /// <returns>Response object</returns>
        [OperationContract]
        OutputType Output(OutputType obRequest);
    }
}
