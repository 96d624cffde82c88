/*
 * Declares the WCF contract for deleting cases, once by one request and once by key. Each
 * operation takes one request message and returns one response message. Their Action URIs are
 * written out under the soltarexMS path, while the contract namespace itself uses the soltarex
 * path.
 */
namespace Garvidor.Soltarex.Contracts.V2.ServiceContracts
{
    using System.Net.Security;
    using System.ServiceModel;
    using Garvidor.Soltarex.Contracts.FaultContracts.V1;
    using Garvidor.Soltarex.Contracts.V2.MessageContracts;
    
    /// <summary>
    /// Defines the activities that a provider must implement to expose to consumers the SoltarexMaintenance Service.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Allowed, Namespace = "http://garvidor.com.mx/soltarex/services/2010/09", Name = "SoltarexMaintenanceService", ProtectionLevel = ProtectionLevel.None)]
    public interface ISoltarexMaintenanceService
    {
        /// <summary>
        /// Callers must send exactly this Action for the call to reach DeleteCase. InvalidWanFault
        /// and InternalErrorFault are the only faults clients can catch as typed faults.
        /// </summary>
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltarexMaintenanceService/DeleteCase", ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/DeleteAssessment", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(InternalErrorFault))]
        DeleteCaseResponse DeleteCase(DeleteCaseRequest request);

        /// <summary>
        /// No fault contract is declared, so any failure reaches clients as an untyped fault. The
        /// method name DeleteCasebyKey, spelled as it stands, is the operation name in the
        /// published contract.
        /// </summary>
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltarexMaintenanceService/DeleteCasebyKey", ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/DeleteAssessmentbyKey", ProtectionLevel = ProtectionLevel.None)]
        DeleteCaseByKeyResponse DeleteCasebyKey(DeleteCasebyKeyRequest request);
    }
}
