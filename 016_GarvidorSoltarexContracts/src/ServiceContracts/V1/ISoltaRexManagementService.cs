/*
 * Declares the V1 management contract for the case lifecycle: creating a case or pre-assessment,
 * with or without an assessment number, updating either, reading case details in two forms,
 * requesting a supplement and reassigning. Each operation takes one message-contract request and
 * returns one response. Each declares a fixed SOAP Action and ReplyAction that dispatch relies on,
 * and lists the typed faults a service may send. ProtectionLevel.None on the contract and on every
 * operation means WCF requires no signing or encryption of these messages.
 */
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.FaultContracts.V1;
using Garvidor.Soltarex.Contracts.V2.MessageContracts;
using System.Net.Security;

namespace Garvidor.Soltarex.Contracts.ServiceContracts.V1
{
    [ServiceContract(Namespace = "http://assessments.example/soltarexMS/services/2010/09", Name = "SoltarexManagementService", ProtectionLevel = ProtectionLevel.None)]
    public interface ISoltaRexManagementService
    {
        /// <summary>
        /// Seven faults are declared here. The same set recurs on the pre-assessment create and
        /// update operations and on both NoAssNumber variants, so a client can handle faults the
        /// same way for all of them.
        /// </summary>
        [OperationContract(Action = "http://assessments.example/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexCreateCase", ReplyAction = "http://assessments.example/soltarexMS/services/2010/09/AssessmentServiceContract/CreateAssessment", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(IncompleteAssessmentFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(InvalidAssessmentInfoFault))]
        [FaultContract(typeof(DuplicatedAssessmentFault))]
        [FaultContract(typeof(InvalidVINFault))]
        [FaultContract(typeof(InvalidBlockCodesFault))]
        SoltarexCreateCaseResponse SoltarexCreateCase(SoltarexCreateCaseRequest request);

        /// <summary>
        /// Both the Action and the ReplyAction point at the AssessmentServiceContract path rather
        /// than this service's own path, so the request and the reply carry the same action.
        /// </summary>
        [OperationContract(Action = "http://assessments.example/soltarexMS/services/2010/09/AssessmentServiceContract/RequestSupplement", ReplyAction = "http://assessments.example/soltarexMS/services/2010/09/AssessmentServiceContract/RequestSupplement", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(InvalidStatusFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(InternalErrorFault))]
        SoltarexRequestSupplementResponse SoltarexRequestSupplement(SoltarexRequestSupplementRequest request);

        /// <summary>
        /// The CLR method is named ReassignCase, but the wire Action is SoltarexReassignCase, and
        /// dispatch goes by the Action string, not by the method name.
        /// </summary>
        [OperationContract(Action = "http://assessments.example/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexReassignCase", ReplyAction = "http://assessments.example/soltarexMS/services/2010/09/AssessmentServiceContract/SoltarexReassignAssessment", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(InvalidAssignToUserFault))]
        [FaultContract(typeof(InvalidAssigendToPoolFault))]
        [FaultContract(typeof(InvalidStatusFault))]
        [FaultContract(typeof(InternalErrorFault))]
        SoltarexReassignCaseResponse ReassignCase(SoltarexReassignCaseRequest request);

        /// <summary>
        /// This Action uses the SoltarexManagementService spelling, while the create operations use
        /// SoltaRexManagementService. The capitalisation is part of the action string, so callers
        /// must send it exactly as written.
        /// </summary>
        [OperationContract(Action = "http://assessments.example/soltarexMS/services/2010/09/SoltarexManagementService/SoltarexGetCaseDetails", ReplyAction = "http://assessments.example/soltarexMS/services/2010/09/AssessmentServiceContract/GetAssessmentDetails", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(CaseNotCalculatedFault))]
        SoltarexGetCaseDetailsResponse SoltarexGetCaseDetails(SoltaRexGetCaseDetailsRequest request);

        /// <summary>
        /// Declares the same faults as SoltarexGetCaseDetails, but has its own request, response
        /// and action strings, so the two detail reads are dispatched separately.
        /// </summary>
        [OperationContract(Action = "http://assessments.example/soltarexMS/services/2010/09/SoltarexManagementService/SoltarexGetCaseDetailsGC", ReplyAction = "http://assessments.example/soltarexMS/services/2010/09/AssessmentServiceContract/GetAssessmentDetailsGC", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(CaseNotCalculatedFault))]
        SoltarexGetCaseDetailsGCResponse SoltarexGetCaseDetailsGC(SoltaRexGetCaseDetailsGCRequest request);

        /// <summary>
        /// Only three faults are declared here. No incomplete, duplicate, VIN or block-code fault
        /// is advertised for updating a case, unlike updating a pre-assessment.
        /// </summary>
        [OperationContract(Action = "http://assessments.example/soltarexMS/services/2010/09/SoltarexManagementService/SoltarexUpdateCase", ReplyAction = "http://assessments.example/soltarexMS/services/2010/09/AssessmentServiceContract/UpdateCase", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        SoltarexUpdateCaseResponse SoltarexUpdateCase(SoltarexUpdateCaseRequest request);

        /// <summary>
        /// As with most operations here, the ReplyAction sits under AssessmentServiceContract while
        /// the Action sits under this service's path, so the reply carries a different action from
        /// its request.
        /// </summary>
        [OperationContract(Action = "http://assessments.example/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexCreatePreAssessment", ReplyAction = "http://assessments.example/soltarexMS/services/2010/09/AssessmentServiceContract/CreatePreAssessment", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(IncompleteAssessmentFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(InvalidAssessmentInfoFault))]
        [FaultContract(typeof(DuplicatedAssessmentFault))]
        [FaultContract(typeof(InvalidVINFault))]
        [FaultContract(typeof(InvalidBlockCodesFault))]
        SoltarexCreatePreAssessmentResponse SoltarexCreatePreAssessment(SoltarexCreatePreAssessmentRequest request);

        /// <summary>
        /// DuplicatedAssessmentFault is declared for this update as well as for the create
        /// operations, so a client updating a pre-assessment must be ready to receive it.
        /// </summary>
        [OperationContract(Action = "http://assessments.example/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexUpdatePreAssessment", ReplyAction = "http://assessments.example/soltarexMS/services/2010/09/AssessmentServiceContract/UpdatePreAssessment", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(IncompleteAssessmentFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(InvalidAssessmentInfoFault))]
        [FaultContract(typeof(DuplicatedAssessmentFault))]
        [FaultContract(typeof(InvalidVINFault))]
        [FaultContract(typeof(InvalidBlockCodesFault))]
        SoltarexUpdatePreAssessmentResponse SoltarexUpdatePreAssessment(SoltarexUpdatePreAssessmentRequest request);

        /// <summary>
        /// This variant and SoltarexCreatePreAssessmentNoAssNumber have their own request and
        /// response types, separate from SoltarexCreateCase and SoltarexCreatePreAssessment, but
        /// share the same fault set.
        /// </summary>
        [OperationContract(Action = "http://assessments.example/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexCreateCaseNoAssNumber", ReplyAction = "http://assessments.example/soltarexMS/services/2010/09/AssessmentServiceContract/CreateAssessmentNoAssNumber", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(IncompleteAssessmentFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(InvalidAssessmentInfoFault))]
        [FaultContract(typeof(DuplicatedAssessmentFault))]
        [FaultContract(typeof(InvalidVINFault))]
        [FaultContract(typeof(InvalidBlockCodesFault))]
        SoltarexCreateCaseNoAssNumberResponse SoltarexCreateCaseNoAssNumber(SoltarexCreateCaseNoAssNumberRequest request);

        /// <summary>
        /// The last segment of this ReplyAction keeps the Soltarex prefix, unlike
        /// CreateAssessmentNoAssNumber above, and must be matched exactly as written.
        /// </summary>
        [OperationContract(Action = "http://assessments.example/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexCreatePreAssessmentNoAssNumber", ReplyAction = "http://assessments.example/soltarexMS/services/2010/09/AssessmentServiceContract/SoltarexCreatePreAssessmentNoAssNumber", ProtectionLevel = ProtectionLevel.None)]
        [FaultContract(typeof(IncompleteAssessmentFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(InvalidAssessmentInfoFault))]
        [FaultContract(typeof(DuplicatedAssessmentFault))]
        [FaultContract(typeof(InvalidVINFault))]
        [FaultContract(typeof(InvalidBlockCodesFault))]
        SoltarexCreatePreAssessmentNoAssNumberResponse SoltarexCreatePreAssessmentNoAssNumber(SoltarexCreatePreAssessmentNoAssNumberRequest request);

    }
}
