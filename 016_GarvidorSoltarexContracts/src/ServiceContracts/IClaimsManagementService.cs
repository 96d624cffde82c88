/*
 * Declares the claims management contract for creating a case, reading its details, requesting a
 * supplement and reassigning it. Each operation has a fixed SOAP Action and ReplyAction, so
 * requests are dispatched on those exact strings rather than on method names. Each operation also
 * lists the typed SOAP faults it may return. ProtectionLevel.None on the contract and on every
 * operation means WCF requires no signing or encryption of these messages.
 */
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.FaultContracts.V1;
using Garvidor.Soltarex.Contracts.V2.MessageContracts;
using System.Net.Security;

namespace Garvidor.Soltarex.Contracts.ServiceContracts
{
    [ServiceContract(Namespace = "http://assessments.example/soltarex/services/2010/09", Name = "ClaimsManagementService", ProtectionLevel = ProtectionLevel.None)]
    public interface IClaimsManagementService
    {
        /// <summary>
        /// The request Action sits under ClaimsManagementService, while the ReplyAction sits under
        /// AssessmentServiceContract and names CreateAssessment. A client proxy expects the reply
        /// to carry that exact action.
        /// </summary>
        [OperationContract(Action = "http://assessments.example/soltarex/services/2010/09/ClaimsManagementService/CreateCase", ReplyAction = "http://assessments.example/soltarex/services/2010/09/AssessmentServiceContract/CreateAssessment", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(IncompleteAssessmentFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(InvalidAssessmentInfoFault))]
        [FaultContract(typeof(DuplicatedAssessmentFault))]
        [FaultContract(typeof(InvalidAssignToCompanyFault))]
        [FaultContract(typeof(InvalidVINFault))]
        CreateCaseResponse CreateCase(CreateCaseRequest request);

        [OperationContract(Action = "http://assessments.example/soltarex/services/2010/09/ClaimsManagementService/GetCaseDetails", ReplyAction = "http://assessments.example/soltarex/services/2010/09/AssessmentServiceContract/GetAssessmentDetails", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(CaseNotCalculatedFault))]
        GetCaseDetailsResponse GetCaseDetails(GetCaseDetailsRequest request);
        
        /// <summary>
        /// Unlike the other three operations, both the Action and the ReplyAction here use the
        /// AssessmentServiceContract path, so the request and the reply carry the same action
        /// string.
        /// </summary>
        [OperationContract(Action = "http://assessments.example/soltarex/services/2010/09/AssessmentServiceContract/RequestSupplement", ReplyAction = "http://assessments.example/soltarex/services/2010/09/AssessmentServiceContract/RequestSupplement", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(InvalidStatusFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(InternalErrorFault))]
        RequestSupplementResponse RequestSupplement(RequestSupplementRequest request);

        /// <summary>
        /// This operation declares the authorization, WAN, status and internal-error faults that
        /// RequestSupplement also declares. It adds two more, for an invalid assign-to user and an
        /// invalid assign-to pool.
        /// </summary>
        [OperationContract(Action = "http://assessments.example/soltarex/services/2010/09/ClaimsManagementService/ReassignCase", ReplyAction = "http://assessments.example/soltarex/services/2010/09/AssessmentServiceContract/ReassignAssessment", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(InvalidAssignToUserFault))]
        [FaultContract(typeof(InvalidAssigendToPoolFault))]
        [FaultContract(typeof(InvalidStatusFault))]
        [FaultContract(typeof(InternalErrorFault))]
        ReassignCaseResponse ReassignCase(ReassignCaseRequest request);
        
    }
}
