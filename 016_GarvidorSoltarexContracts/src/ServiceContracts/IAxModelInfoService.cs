/*
 * Declares the WCF contract for fetching model-info data: equipment, manufacturer, model, parts
 * and version. Each operation takes one request message and returns one response message.
 */
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.MessageContracts;

namespace Garvidor.Soltarex.Contracts.ServiceContracts
{
    /// <summary>
    /// No Namespace or Name is given, so WCF uses its default namespace and the interface name on
    /// the wire.
    /// </summary>
    [ServiceContract]
    public interface IAxModelInfoService
    {
        [OperationContract]
        SoltarexGetAxEquipmentResponse GetAxEquipment(SoltarexGetAxEquipmentRequest request);

        [OperationContract]
        SoltarexGetAxManufacturerResponse GetAxManufacturer(SoltarexGetAxManufacturerRequest request);

        [OperationContract]
        SoltarexGetAxModelResponse GetAxModel(SoltarexGetAxModelRequest request);
        
        [OperationContract]
        SoltarexGetAxPartsResponse GetAxParts(SoltarexGetAxPartsRequest request);

        [OperationContract]
        SoltarexGetAxVersionResponse GetAxVersion(SoltarexGetAxVersionRequest request);
    }
}
