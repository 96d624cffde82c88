/*
 * Defines the WCF contract through which clients create, update, reassign, search, read and delete
 * cases and assessments, and fetch attachments, events and pre-assessment details. Each operation
 * takes one request message and returns one response message. Seven operations use V2 message
 * types pulled in by alias, and the rest use types from the plain MessageContracts namespace.
 * Typed faults come from the V1 fault namespace. Every operation is marked IsInitiating and none
 * sets IsTerminating, so no call order is required and any operation may be the first on a
 * channel.
 */
#region

using System.Net.Security;
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.FaultContracts.V1;
using Garvidor.Soltarex.Contracts.MessageContracts;
// These messages stand only under V2.
using SoltarexRequestSupplementRequest = Garvidor.Soltarex.Contracts.V2.MessageContracts.SoltarexRequestSupplementRequest;
using SoltarexRequestSupplementResponse = Garvidor.Soltarex.Contracts.V2.MessageContracts.SoltarexRequestSupplementResponse;
using SoltarexReassignCaseRequest = Garvidor.Soltarex.Contracts.V2.MessageContracts.SoltarexReassignCaseRequest;
using SoltarexReassignCaseResponse = Garvidor.Soltarex.Contracts.V2.MessageContracts.SoltarexReassignCaseResponse;
using SoltarexUpdateCaseRequest = Garvidor.Soltarex.Contracts.V2.MessageContracts.SoltarexUpdateCaseRequest;
using SoltarexUpdateCaseResponse = Garvidor.Soltarex.Contracts.V2.MessageContracts.SoltarexUpdateCaseResponse;
using SoltarexUpdatePreAssessmentRequest = Garvidor.Soltarex.Contracts.V2.MessageContracts.SoltarexUpdatePreAssessmentRequest;
using SoltarexUpdatePreAssessmentResponse = Garvidor.Soltarex.Contracts.V2.MessageContracts.SoltarexUpdatePreAssessmentResponse;
using SoltarexSearchAssessmentRequest = Garvidor.Soltarex.Contracts.V2.MessageContracts.SoltarexSearchAssessmentRequest;
using SoltarexSearchAssessmentResponse = Garvidor.Soltarex.Contracts.V2.MessageContracts.SoltarexSearchAssessmentResponse;
using DeleteCaseRequest = Garvidor.Soltarex.Contracts.V2.MessageContracts.DeleteCaseRequest;
using DeleteCaseResponse = Garvidor.Soltarex.Contracts.V2.MessageContracts.DeleteCaseResponse;
using DeleteCasebyKeyRequest = Garvidor.Soltarex.Contracts.V2.MessageContracts.DeleteCasebyKeyRequest;
using DeleteCaseByKeyResponse = Garvidor.Soltarex.Contracts.V2.MessageContracts.DeleteCaseByKeyResponse;

#endregion

namespace Garvidor.Soltarex.Contracts.ServiceContracts
{
    /// <summary>
    /// Name and Namespace fix the contract name and XML namespace that clients see, so renaming the
    /// interface changes nothing on the wire, but editing either string does. SessionMode.Allowed
    /// leaves the choice of a session to the binding. ProtectionLevel.None on the contract and on
    /// every operation demands no message signing or encryption.
    /// </summary>
    [ServiceContract(
        Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09",
        Name = "SoltarexManagementService",
        SessionMode = SessionMode.Allowed,
        ProtectionLevel = ProtectionLevel.None)]
    public interface ISoltaRexManagementService
    {
        /// <summary>
        /// The Action ends in SoltarexCreateCase under the management service path, while the
        /// ReplyAction uses the AssessmentServiceContract path. Only the fault detail types listed
        /// here are published in the contract metadata for this operation.
        /// </summary>
        [FaultContract(typeof(IncompleteAssessmentFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(InvalidAssessmentInfoFault))]
        [FaultContract(typeof(DuplicatedAssessmentFault))]
        [FaultContract(typeof(InvalidVINFault))]
        [FaultContract(typeof(InvalidBlockCodesFault))]
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexCreateCase", IsInitiating = true, ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/CreateAssessment", ProtectionLevel = ProtectionLevel.None)]
        SoltarexCreateCaseResponse SoltarexCreateCase(SoltarexCreateCaseRequest request);

        /// <summary>
        /// Unlike the other operations, both Action and ReplyAction sit under the
        /// AssessmentServiceContract path. InvalidStatusFault is added to the InvalidWan,
        /// Unauthorized and InternalError set, and the request and response are the V2 aliases.
        /// </summary>
        [FaultContract(typeof(InvalidStatusFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [OperationContract(ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/RequestSupplement", Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/RequestSupplement", IsInitiating = true, ProtectionLevel = ProtectionLevel.None)]
        SoltarexRequestSupplementResponse SoltarexRequestSupplement(SoltarexRequestSupplementRequest request);

        /// <summary>
        /// No Name is set, so the operation is published as ReassignCase, while the explicit Action
        /// still ends in SoltarexReassignCase. Dispatch goes by Action, so renaming the method
        /// changes the metadata but not the routing. InvalidAssignToUserFault and
        /// InvalidAssigendToPoolFault are declared only here.
        /// </summary>
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(InvalidAssignToUserFault))]
        [FaultContract(typeof(InvalidAssigendToPoolFault))]
        [FaultContract(typeof(InvalidStatusFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexReassignCase", IsInitiating = true, ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/SoltarexReassignAssessment", ProtectionLevel = ProtectionLevel.None)]
        SoltarexReassignCaseResponse ReassignCase(SoltarexReassignCaseRequest request);

        /// <summary>
        /// This Action is spelled SoltarexManagementService, not SoltaRexManagementService as in
        /// CreateCase, and the dispatcher matches Action strings exactly as written.
        /// CaseNotCalculatedFault is shared with SearchAssessment and GetAssessmentDetails.
        /// </summary>
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(CaseNotCalculatedFault))]
        [OperationContract(ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/GetAssessmentDetails", Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltarexManagementService/SoltarexGetCaseDetails", IsInitiating = true, ProtectionLevel = ProtectionLevel.None)]
        SoltarexGetCaseDetailsResponse SoltarexGetCaseDetails(SoltaRexGetCaseDetailsRequest request);

        /// <summary>
        /// The Action also uses the SoltarexManagementService spelling. Only the three common
        /// faults are declared, so no status or assignment failure reaches clients as a typed
        /// fault.
        /// </summary>
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltarexManagementService/SoltarexUpdateCase", ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/UpdateCase", IsInitiating = true, ProtectionLevel = ProtectionLevel.None)]
        SoltarexUpdateCaseResponse SoltarexUpdateCase(SoltarexUpdateCaseRequest request);

        /// <summary>
        /// The seven create faults, including DuplicatedAssessmentFault and InvalidVINFault, match
        /// CreateCase exactly. A caller therefore handles the same typed failures for cases and for
        /// pre-assessments.
        /// </summary>
        [FaultContract(typeof(IncompleteAssessmentFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(InvalidAssessmentInfoFault))]
        [FaultContract(typeof(DuplicatedAssessmentFault))]
        [FaultContract(typeof(InvalidVINFault))]
        [FaultContract(typeof(InvalidBlockCodesFault))]
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexCreatePreAssessment", IsInitiating = true, ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/CreatePreAssessment", ProtectionLevel = ProtectionLevel.None)]
        SoltarexCreatePreAssessmentResponse SoltarexCreatePreAssessment(SoltarexCreatePreAssessmentRequest request);

        /// <summary>
        /// This is the only update operation that declares the create fault set. Its request and
        /// response are V2 aliases, unlike CreatePreAssessment's plain MessageContracts types.
        /// </summary>
        [FaultContract(typeof(IncompleteAssessmentFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(InvalidAssessmentInfoFault))]
        [FaultContract(typeof(DuplicatedAssessmentFault))]
        [FaultContract(typeof(InvalidVINFault))]
        [FaultContract(typeof(InvalidBlockCodesFault))]
        [OperationContract(IsInitiating = true, ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/UpdatePreAssessment", Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexUpdatePreAssessment", ProtectionLevel = ProtectionLevel.None)]
        SoltarexUpdatePreAssessmentResponse SoltarexUpdatePreAssessment(SoltarexUpdatePreAssessmentRequest request);

        /// <summary>
        /// Five operations declare this same seven-fault set: CreateCase, CreatePreAssessment,
        /// UpdatePreAssessment and the two NoAssNumber variants. This one has its own request and
        /// response types and its own Action.
        /// </summary>
        [FaultContract(typeof(IncompleteAssessmentFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(InvalidAssessmentInfoFault))]
        [FaultContract(typeof(DuplicatedAssessmentFault))]
        [FaultContract(typeof(InvalidVINFault))]
        [FaultContract(typeof(InvalidBlockCodesFault))]
        [OperationContract(IsInitiating = true, ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/CreateAssessmentNoAssNumber", Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexCreateCaseNoAssNumber", ProtectionLevel = ProtectionLevel.None)]
        SoltarexCreateCaseNoAssNumberResponse SoltarexCreateCaseNoAssNumber(SoltarexCreateCaseNoAssNumberRequest request);

        /// <summary>
        /// The last segment of the ReplyAction keeps the Soltarex prefix, unlike
        /// CreatePreAssessment's ReplyAction, which ends in plain CreatePreAssessment.
        /// </summary>
        [FaultContract(typeof(IncompleteAssessmentFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(InvalidAssessmentInfoFault))]
        [FaultContract(typeof(DuplicatedAssessmentFault))]
        [FaultContract(typeof(InvalidVINFault))]
        [FaultContract(typeof(InvalidBlockCodesFault))]
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexCreatePreAssessmentNoAssNumber", IsInitiating = true, ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/SoltarexCreatePreAssessmentNoAssNumber", ProtectionLevel = ProtectionLevel.None)]
        SoltarexCreatePreAssessmentNoAssNumberResponse SoltarexCreatePreAssessmentNoAssNumber(SoltarexCreatePreAssessmentNoAssNumberRequest request);

        /// <summary>
        /// The request and response are V2 aliases, and the operation declares the same four faults
        /// as the case and assessment detail lookups.
        /// </summary>
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(CaseNotCalculatedFault))]
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexSearchAssessment", IsInitiating = true, ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/SoltarexSearchAssessment", ProtectionLevel = ProtectionLevel.None)]
        SoltarexSearchAssessmentResponse SoltarexSearchAssessment(SoltarexSearchAssessmentRequest request);

        /// <summary>
        /// Kept separate from SoltarexGetCaseDetails, with its own message types and an Action that
        /// uses the SoltaRexManagementService spelling.
        /// </summary>
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [FaultContract(typeof(CaseNotCalculatedFault))]
        [OperationContract(IsInitiating = true, ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/SoltarexGetAssessmentDetails", Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexGetAssessmentDetails", ProtectionLevel = ProtectionLevel.None)]
        SoltarexGetAssessmentDetailsResponse SoltarexGetAssessmentDetails(SoltarexGetAssessmentDetailsRequest request);

        /// <summary>
        /// First of three reads that declare only UnauthorizedFault, InvalidAttachmentFault and
        /// InternalErrorFault. None of the three declares InvalidWanFault.
        /// </summary>
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InvalidAttachmentFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [OperationContract(IsInitiating = true, ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/SoltarexGetAttachmentsInformation", Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexGetAttachmentsInformation", ProtectionLevel = ProtectionLevel.None)]
        SoltarexGetAttachmentsInformationResponse SoltarexGetAttachmentsInformation(SoltarexGetAttachmentsInformationRequest request);

        /// <summary>
        /// Action and ReplyAction both end in SoltarexGetAttachment, and the operation declares the
        /// attachment fault set.
        /// </summary>
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InvalidAttachmentFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [OperationContract(ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/SoltarexGetAttachment", IsInitiating = true, Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexGetAttachment", ProtectionLevel = ProtectionLevel.None)]
        SoltarexGetAttachmentResponse SoltarexGetAttachment(SoltarexGetAttachmentRequest request);

        /// <summary>
        /// Declares the attachment fault set, so InvalidAttachmentFault, not InvalidWanFault, is
        /// the typed failure a client can receive here.
        /// </summary>
        [FaultContract(typeof(UnauthorizedFault))]
        [FaultContract(typeof(InvalidAttachmentFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [OperationContract(ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/SoltarexGetInpartInformation", IsInitiating = true, Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexGetInpartInformation", ProtectionLevel = ProtectionLevel.None)]
        SoltarexGetInpartInformationResponse SoltarexGetInpartInformation(SoltarexGetInpartInformationRequest request);

        /// <summary>
        /// No UnauthorizedFault is declared; InvalidEventInformationFault and InternalErrorFault
        /// are the only typed failures.
        /// </summary>
        [FaultContract(typeof(InvalidEventInformationFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexGetAssessmentEvents", IsInitiating = true, ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/SoltarexGetAssessmentEvents", ProtectionLevel = ProtectionLevel.None)]
        SoltarexGetAssessmentEventsResponse SoltarexGetAssessmentEvents(SoltarexGetAssessmentEventsRequest request);

        /// <summary>
        /// Also declares no UnauthorizedFault, and InvalidPreAssessmentInfoFault takes the place of
        /// InvalidWanFault.
        /// </summary>
        [FaultContract(typeof(InvalidPreAssessmentInfoFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [OperationContract(ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/SoltarexGetPreAssessmentDetails", Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltaRexManagementService/SoltarexGetPreAssessmentDetails", IsInitiating = true, ProtectionLevel = ProtectionLevel.None)]
        SoltarexGetPreAssessmentDetailsResponse SoltarexGetPreAssessmentDetails(SoltarexGetPreAssessmentDetailsRequest request);

        /// <summary>
        /// The Action sits under a SoltarexMaintenanceService path even though the contract is
        /// named SoltarexManagementService, and the dispatcher routes on this string as written.
        /// Faults are limited to InvalidWanFault and InternalErrorFault.
        /// </summary>
        [FaultContract(typeof(InvalidWanFault))]
        [FaultContract(typeof(InternalErrorFault))]
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltarexMaintenanceService/DeleteCase", IsInitiating = true, ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/DeleteAssessment", ProtectionLevel = ProtectionLevel.None)]
        DeleteCaseResponse DeleteCase(DeleteCaseRequest request);

        /// <summary>
        /// Uses the same maintenance Action path. With no FaultContract declared, clients generated
        /// from the metadata get no typed fault detail for this operation.
        /// </summary>
        [OperationContract(Action = "http://garvidor.com.mx/soltarexMS/services/2010/09/SoltarexMaintenanceService/DeleteCasebyKey", IsInitiating = true, ReplyAction = "http://garvidor.com.mx/soltarexMS/services/2010/09/AssessmentServiceContract/DeleteAssessmentbyKey", ProtectionLevel = ProtectionLevel.None)]
        DeleteCaseByKeyResponse DeleteCasebyKey(DeleteCasebyKeyRequest request);
    }
}
