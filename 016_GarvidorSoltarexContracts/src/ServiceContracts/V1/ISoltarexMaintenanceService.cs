/*
 * Declares the V1 maintenance contract with the same contract name, namespace, actions, protection
 * level and faults as ISoltarexMaintenanceService in the parent namespace, so both describe the
 * same operations on the wire. DeleteCase may return typed invalid-WAN or internal-error faults,
 * and DeleteCasebyKey declares none.
 */
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.FaultContracts.V1;
using Garvidor.Soltarex.Contracts.V2.MessageContracts;
using System.Net.Security;

namespace Garvidor.Soltarex.Contracts.ServiceContracts.V1
{
    [ServiceContract(Namespace = "http://assessments.example/soltarex/services/2010/09", Name = "SoltarexMaintenanceService", ProtectionLevel = ProtectionLevel.None)]
    public interface ISoltarexMaintenanceService
    {
        [OperationContract(Action = "http://assessments.example/soltarexMS/services/2010/09/SoltarexMaintenanceService/DeleteCase", ReplyAction = "http://assessments.example/soltarexMS/services/2010/09/AssessmentServiceContract/DeleteAssessment", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(InternalErrorFault))]
        DeleteCaseResponse DeleteCase(DeleteCaseRequest request);

        /// <summary>
        /// The ReplyAction names DeleteAssessmentbyKey under AssessmentServiceContract, while the
        /// Action stays under SoltarexMaintenanceService.
        /// </summary>
        [OperationContract(Action = "http://assessments.example/soltarexMS/services/2010/09/SoltarexMaintenanceService/DeleteCasebyKey", ReplyAction = "http://assessments.example/soltarexMS/services/2010/09/AssessmentServiceContract/DeleteAssessmentbyKey", ProtectionLevel = ProtectionLevel.None)]
        DeleteCaseByKeyResponse DeleteCasebyKey(DeleteCasebyKeyRequest request);

    }
}
